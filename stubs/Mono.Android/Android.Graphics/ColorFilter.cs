// Stand-in for Android's ColorFilter: passed through, never applied (nothing is rendered on screen).
namespace Android.Graphics
{
    public partial class ColorFilter : Java.Lang.Object
    {
    }
}
