// Stand-in for Android's View (the Editor's part): selected state, elevation, a touch listener, clicking from code.
namespace Android.Views
{
    public partial class View
    {
        private IOnTouchListener _onTouchListener;

        public bool Selected { get; set; }

        public float Elevation { get; set; }

        public void SetOnTouchListener(IOnTouchListener listener)
        {
            _onTouchListener = listener;
        }

        public bool CallOnClick()
        {
            return PerformClick();
        }

        public partial interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }
}
