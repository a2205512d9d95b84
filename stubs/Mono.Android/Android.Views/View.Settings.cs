// Stand-in for Android's View (the settings part): a plain colour as background.
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }
    }
}
