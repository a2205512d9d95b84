// Stand-in for Android's ViewGroup: a view holding child views.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public abstract partial class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        IViewParent IViewParent.Parent => Parent;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < Children.Count ? Children[index] : null;
        }

        public void AddView(View child)
        {
            AddView(child, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        }

        public void AddView(View child, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params;
            child.Parent = this;
            Children.Add(child);
        }

        public void RemoveView(View view)
        {
            if (Children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in Children)
                child.Parent = null;
            Children.Clear();
        }

        // Item n of a list, for Device.Tap(id, n): here the n-th child.
        internal virtual View ItemView(int position)
        {
            return GetChildAt(position);
        }

        internal virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        // The layout params a child inflated into this group gets (Android's generateLayoutParams(attrs)).
        internal virtual LayoutParams GenerateLayoutParams(int width, int height)
        {
            // The base group hands out MarginLayoutParams in this stub, while Android's ViewGroup
            // gives plain LayoutParams, so margins there hold only where a subclass allows them.
            return new MarginLayoutParams(width, height);
        }

        internal override int WrapSize(bool width)
        {
            // wrap_content here is the largest child size on that axis, leaving out match_parent
            // children and falling back to 48 dp when none is left, while Android measures the
            // children and adds padding.
            var sizes = Children.Where(c => c.LayoutParameters == null || (width ? c.LayoutParameters.Width : c.LayoutParameters.Height) != LayoutParams.MatchParent)
                .Select(c => c.Size(width, false)).ToList();
            return sizes.Count == 0 ? base.WrapSize(width) : sizes.Max();
        }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
                return this;
            foreach (var child in Children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override void Dump(StringBuilder sb, string indent)
        {
            base.Dump(sb, indent);
            foreach (var child in Children.Where(c => c.Visibility == ViewStates.Visible))
                child.Dump(sb, indent + "  ");
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
