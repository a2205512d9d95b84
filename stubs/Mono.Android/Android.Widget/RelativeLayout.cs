// Stand-in for Android's RelativeLayout: children placed by rules (kept, not computed).
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            internal readonly Dictionary<LayoutRules, int> Rules = new Dictionary<LayoutRules, int>();

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public void AddRule(LayoutRules verb)
            {
                Rules[verb] = -1;
            }

            public void AddRule(LayoutRules verb, int subject)
            {
                Rules[verb] = subject;
            }
        }
    }
}
