// Stand-in for Android's Resources.Theme: styled attributes of a view's XML, and the theme attributes asked for.
using Android.Util;

namespace Android.Content.Res
{
    public partial class Resources
    {
        public sealed partial class Theme : Java.Lang.Object
        {
            private readonly Resources _resources;

            internal Theme(Resources resources)
            {
                _resources = resources;
            }

            /// <summary>
            /// Only values written in the view's XML count; defStyleAttr, defStyleRes and the theme
            /// are ignored, unlike Android.
            /// </summary>
            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
            {
                return new TypedArray(_resources, set, _resources.Table.StyleableAttrs(attrs));
            }

            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                if (resid != global::Android.Resource.Attribute.ActionBarSize)
                    return false;
                outValue.Data = TypedValue.CreateComplex(56, ComplexUnitType.Dip);
                return true;
            }
        }
    }
}
