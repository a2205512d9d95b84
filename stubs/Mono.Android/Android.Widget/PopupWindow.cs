// Stand-in for Android's PopupWindow: while shown, its content view is part of the Device's screen (and Find).
using Android.Views;

namespace Android.Widget
{
    public partial class PopupWindow : Java.Lang.Object
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public View ContentView { get; set; }

        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            ContentView.FixedWidth = Width;
            ContentView.FixedHeight = Height;
            Android.Device.Current.OpenWindow(this, "popup", ContentView);
        }

        public void Dismiss()
        {
            Android.Device.Current.CloseWindow(this);
        }
    }
}
