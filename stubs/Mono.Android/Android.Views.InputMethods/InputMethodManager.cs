// Stand-in for Android's InputMethodManager: nothing of it is called; it gives the namespace that a using line
// names (PreviewActivity.cs).
namespace Android.Views.InputMethods
{
    public partial class InputMethodManager : Java.Lang.Object
    {
    }
}
