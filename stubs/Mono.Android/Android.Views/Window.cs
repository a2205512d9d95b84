// Stand-in for Android's Window: the decor view of an activity (decor > frame > content, android:id/content).
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        internal readonly FrameLayout Content;

        internal Window(Context context)
        {
            var decor = new FrameLayout(context)
            {
                FixedWidth = Android.Util.DisplayMetrics.ScreenWidth,
                FixedHeight = Android.Util.DisplayMetrics.ScreenHeight
            };
            var frame = new LinearLayout(context) { Orientation = Orientation.Vertical };
            decor.AddView(frame, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            Content = new FrameLayout(context) { Id = global::Android.Resource.Id.Content };
            frame.AddView(Content, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            DecorView = decor;
        }

        public View DecorView { get; }
    }
}
