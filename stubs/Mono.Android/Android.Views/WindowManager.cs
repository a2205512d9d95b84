// Stand-in for the window service of the Device (what GetSystemService("window") returns).
namespace Android.Views
{
    internal sealed partial class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay => new Display();
    }
}
