/*
 * Renders a view into a new ARGB_8888 bitmap of the given size by drawing it onto a canvas backed
 * by that bitmap.
 */
using Android.Graphics;
using Android.Views;

namespace Syravo.Showcase
{
    public class Util
    {
        public static Bitmap CreateBitmap(View view, int width, int height)
        {
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            view.Draw(canvas);
            return bitmap;
        }
    }
}
