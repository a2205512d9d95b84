// Stand-in for Android's LayoutInflater: builds views from the app's embedded layout XML.
// Tags: Android widgets by short name, other views by full name (case-insensitive, e.g.
// android.support.v7.widget.RecyclerView or Syravo.Controls.Viewer); <merge> and <include>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();

        internal LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = Context.Resources.Table.File("layout", resource).Root;
            return Inflate(element, root, attachToRoot);
        }

        private View Inflate(XElement element, ViewGroup root, bool attachToRoot)
        {
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(element, root);
                return root;
            }
            var view = CreateView(element);
            if (view is ViewGroup group)
                InflateChildren(element, group);
            if (root == null)
                return view;
            var lp = LayoutParamsFor(root, new XmlAttributeSet(element));
            if (!attachToRoot)
            {
                view.LayoutParameters = lp;
                return view;
            }
            root.AddView(view, lp);
            return root;
        }

        private void InflateChildren(XElement parentElement, ViewGroup parent)
        {
            foreach (var element in parentElement.Elements())
            {
                string tag = element.Name.LocalName;
                // These tags are skipped in this stub, while Android gives the parent focus for
                // requestFocus or sets a tag on it for tag.
                if (tag == "requestFocus" || tag == "tag")
                    continue;
                if (tag == "include")
                {
                    string layout = (string)element.Attribute("layout");
                    var included = Context.Resources.Table.File("layout", layout.Substring(layout.IndexOf('/') + 1)).Root;
                    if (included.Name.LocalName == "merge")
                    {
                        InflateChildren(included, parent);
                        continue;
                    }
                    var includedView = CreateView(included);
                    if (includedView is ViewGroup includedGroup)
                        InflateChildren(included, includedGroup);
                    var includeAttrs = new XmlAttributeSet(element);
                    if (includeAttrs.Android("id") is string id)
                        includedView.Id = Context.Resources.Table.IdOf(id);
                    if (includeAttrs.Android("visibility") is string visibility)
                        includedView.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                    // layout_width alone decides here whose size attributes count; Android uses
                    // the include's params only when both width and height are given, and the
                    // included root's otherwise.
                    var sizeAttrs = includeAttrs.Android("layout_width") != null ? includeAttrs : new XmlAttributeSet(included);
                    parent.AddView(includedView, LayoutParamsFor(parent, sizeAttrs));
                    continue;
                }
                var view = CreateView(element);
                if (view is ViewGroup group)
                    InflateChildren(element, group);
                parent.AddView(view, LayoutParamsFor(parent, new XmlAttributeSet(element)));
            }
        }

        private ViewGroup.LayoutParams LayoutParamsFor(ViewGroup parent, XmlAttributeSet attrs)
        {
            // Only width, height, layout_margin and layout_gravity are read in this stub, while
            // Android's params also take per-side margins, weight and other layout_ attributes.
            var lp = parent.GenerateLayoutParams(Size(attrs.Android("layout_width")), Size(attrs.Android("layout_height")));
            if (lp is ViewGroup.MarginLayoutParams m && attrs.Android("layout_margin") is string margin)
            {
                int px = (int)Context.Resources.Table.Dimension(margin, Context.Resources.DisplayMetrics);
                m.SetMargins(px, px, px, px);
            }
            if (lp is LinearLayout.LayoutParams linear && attrs.Android("layout_gravity") is string gravity)
                linear.Gravity = gravity.Split('|').Select(g => Enum.Parse<GravityFlags>(g.Replace("_", ""), true)).Aggregate((a, b) => a | b);
            return lp;
        }

        private int Size(string value)
        {
            // A missing size counts as wrap_content in this stub, while Android throws when
            // layout_width or layout_height is absent.
            if (value == null || value == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            return (int)Context.Resources.Table.Dimension(value, Context.Resources.DisplayMetrics);
        }

        private View CreateView(XElement element)
        {
            string tag = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            var type = ViewType(tag);
            var attrs = new XmlAttributeSet(element);
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (withAttrs != null)
                return (View)Invoke(withAttrs, Context, attrs);
            // A class without a (Context, IAttributeSet) constructor is still built here from its
            // (Context) one, while Android's inflater fails on such a class.
            var plain = type.GetConstructor(new[] { typeof(Context) })
                ?? throw new InflateException($"Error inflating class {tag}: no constructor ({nameof(Context)}, {nameof(IAttributeSet)})");
            var view = (View)Invoke(plain, Context);
            view.ReadAttributes(attrs);
            return view;
        }

        private static object Invoke(ConstructorInfo ctor, params object[] args)
        {
            try
            {
                return ctor.Invoke(args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private Type ViewType(string tag)
        {
            lock (Types)
            {
                if (Types.TryGetValue(tag, out var known))
                    return known;
                var stand = typeof(View).Assembly;
                Type type;
                if (!tag.Contains('.'))
                    type = stand.GetType("Android.Widget." + tag) ?? stand.GetType("Android.Views." + tag);
                else
                    type = Context.Resources.Table.Assemblies.Append(stand)
                        .Select(a => a.GetType(tag, false, true)).FirstOrDefault(t => t != null);
                if (type == null || !typeof(View).IsAssignableFrom(type))
                    throw new InflateException($"Error inflating class {tag}: no such view class");
                if (!tag.Contains('.') || type.Assembly == stand)
                    Types[tag] = type;
                return type;
            }
        }
    }
}
