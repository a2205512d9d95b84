// Stand-in for Android's Context (History's part): the styled attributes of a view's XML, through the theme.
using Android.Content.Res;
using Android.Util;

namespace Android.Content
{
    public partial class Context
    {
        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs)
        {
            return Theme.ObtainStyledAttributes(set, attrs, 0, 0);
        }
    }
}
