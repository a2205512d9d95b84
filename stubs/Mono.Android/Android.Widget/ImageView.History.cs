// Stand-in for Android's ImageView (History's part): a colour tint over its image (nothing is drawn here).
using Android.Graphics;

namespace Android.Widget
{
    public partial class ImageView
    {
        public void SetColorFilter(Color color)
        {
        }
    }
}
