/*
 * Uses the same interpolation as RecentImagesTitleBehaviour, moving a view toward the
 * collapsedTarget view as the AppBarLayout collapses. The start Y, however, is computed rather
 * than read from the view. It places the view just below the currently-set preview, which
 * HistoryActivity sizes to 35% of the stored root height, then subtracts an overlap dimension and
 * adds a margin.
 */
using Android.Content;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using Syravo.Auxiliary;
using View = Android.Views.View;

namespace Syravo.History
{
    public class RecentImagesTitleBehaviour2 : CoordinatorLayout.Behavior
    {
        private const int X = 0;
        private const int Y = 1;

        private readonly int _targetId;
        private int[] _target;

        private int[] _view;

        public RecentImagesTitleBehaviour2()
        {
        }

        /// <summary>
        /// Used when the behavior is declared in XML; collapsedTarget is required, and a missing
        /// one throws.
        /// </summary>
        public RecentImagesTitleBehaviour2(Context context, IAttributeSet attrs)
        {
            if (attrs != null)
            {
                var values = context.ObtainStyledAttributes(attrs, Resource.Styleable.CollapsingImageBehavior);
                _targetId = values.GetResourceId(Resource.Styleable.CollapsingImageBehavior_collapsedTarget, 0);
                values.Recycle();
            }

            if (_targetId == 0)
            {
                throw new Java.Lang.IllegalStateException("collapsedTarget attribute not specified on view for behavior");
            }
        }

        public override bool LayoutDependsOn(CoordinatorLayout parent, Java.Lang.Object child, View dependency)
        {
            return dependency is AppBarLayout;
        }

        public override bool OnDependentViewChanged(CoordinatorLayout parent, Java.Lang.Object child, View dependency)
        {
            var childView = (View)child;
            var appBarLayout = (AppBarLayout)dependency;

            Setup(parent, childView);

            var scrollRange = appBarLayout.TotalScrollRange;

            // Progress goes from 0 when the app bar is expanded to 1 when it has scrolled its
            // whole TotalScrollRange.
            float progress= (-appBarLayout.GetY()) / scrollRange;

            var x = _view[X] + (int)(progress * (_target[X] - _view[X]));
            var y = _view[Y] + (int)(progress * (_target[Y] - _view[Y]));

            childView.SetX(x);
            childView.SetY(y);

            return true;
        }

        private void Setup(CoordinatorLayout parent, View child)
        {
            if (_view != null)
            {
                return;
            }

            // This matches the preview height set in HistoryActivity.PrepareUi, so the start point
            // follows the preview's bottom edge.
            var screenHeight = AppSettings.RetriveInt(SettingKeys.RootViewHeight);
            var previewHeight = (int)(0.35f * screenHeight);
            
            var overlapTop = (int) parent.Resources.GetDimension(Resource.Dimension.recentOverlapTop);
            var margin = (int) parent.Resources.GetDimension(Resource.Dimension.recentTitleMargin);

            // Example: a root height of 1920 gives 672, and with a 48 px overlap and a 24 px
            // margin the start Y is 648.
            var finalHeight = previewHeight - overlapTop + margin;

            _view = new int[4];
            _target = new int[4];

            // X still comes from the view's position at first setup.
            _view[X] = (int) child.GetX();
            _view[Y] = finalHeight;

            var targetView = parent.FindViewById(_targetId);
            if (targetView == null)
            {
                throw new Java.Lang.IllegalStateException("target view not found");
            }

            // Summing each ancestor's parent-relative X and Y gives the target's position in the
            // CoordinatorLayout's space.
            for (var v = targetView; v != parent; v = (View)v.Parent)
            {
                _target[X] += (int)v.GetX();
                _target[Y] += (int)v.GetY();
            }
        }
    }
}
