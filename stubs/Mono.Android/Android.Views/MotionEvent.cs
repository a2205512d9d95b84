// Stand-in for Android's MotionEvent: a touch at a point of the view it is given to.
namespace Android.Views
{
    public sealed partial class MotionEvent : Java.Lang.Object
    {
        private readonly float _x, _y;

        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        public MotionEventActions Action { get; }

        public float GetX()
        {
            return _x;
        }

        public float GetY()
        {
            return _y;
        }
    }
}
