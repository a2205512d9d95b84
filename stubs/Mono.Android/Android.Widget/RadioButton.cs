// Stand-in for Android's RadioButton.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        // A click checks a radio button; it does not uncheck it.
        public override void Toggle()
        {
            if (!Checked)
                Checked = true;
        }
    }
}
