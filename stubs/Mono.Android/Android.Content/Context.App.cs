// Stand-in for Android's Context, the name of the window service (GetSystemService gives the WindowManager).
namespace Android.Content
{
    public partial class Context
    {
        public const string WindowService = "window";
    }
}
