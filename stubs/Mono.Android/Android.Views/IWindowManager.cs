// Stand-in for Android's WindowManager interface.
namespace Android.Views
{
    public partial interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }
}
