// Stand-in for Android's PixelFormat constants (Xamarin's Format enum).
namespace Android.Graphics
{
    public enum Format
    {
        Translucent = -3,
    }
}
