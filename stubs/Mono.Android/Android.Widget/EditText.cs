// Stand-in for Android's EditText: a TextView the user types into (Device.Type).
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
