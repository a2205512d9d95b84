// Stand-in for Android's BitmapDrawable: shows a Bitmap.
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }

        public override int Opacity => (int)Format.Translucent;

        public override void Draw(Canvas canvas)
        {
            // Drawn unscaled at the top-left, unlike Android, which stretches it to the bounds.
            canvas.DrawBitmap(Bitmap, Bounds.Left, Bounds.Top, null);
        }

        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }
}
