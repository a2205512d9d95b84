// Stand-in for Android's DisplayMetrics: the Device's screen (1080 x 1920 px, density 3).
namespace Android.Util
{
    public partial class DisplayMetrics : Java.Lang.Object
    {
        internal const int ScreenWidth = 1080;
        internal const int ScreenHeight = 1920;

        public int HeightPixels { get; set; } = ScreenHeight;
        public int WidthPixels { get; set; } = ScreenWidth;
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
    }
}
