// Stand-in for Android's DisplayManager: the Device's one display.
namespace Android.Hardware.Display
{
    public sealed partial class DisplayManager : Java.Lang.Object
    {
        public Android.Views.Display[] GetDisplays()
        {
            return new[] { new Android.Views.Display() };
        }
    }
}
