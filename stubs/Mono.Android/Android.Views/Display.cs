// Stand-in for Android's Display: the Device's screen, 1080 x 1920 px with no system bars taken off.
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public sealed partial class Display : Java.Lang.Object
    {
        public void GetRealSize(Point outSize)
        {
            outSize.X = DisplayMetrics.ScreenWidth;
            outSize.Y = DisplayMetrics.ScreenHeight;
        }

        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = DisplayMetrics.ScreenWidth;
            outMetrics.HeightPixels = DisplayMetrics.ScreenHeight;
        }

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            GetRealMetrics(outMetrics);
        }
    }
}
