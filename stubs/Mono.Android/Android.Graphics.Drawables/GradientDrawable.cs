// Stand-in for Android's GradientDrawable: a <shape> with corner radius and stroke.
namespace Android.Graphics.Drawables
{
    public partial class GradientDrawable : Drawable
    {
        public float CornerRadius { get; set; }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }

        // The stroke is not drawn.
        public void SetStroke(int width, Color color)
        {
        }

        public override int Opacity => (int)Format.Translucent;

        public override void Draw(Canvas canvas)
        {
        }

        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }
}
