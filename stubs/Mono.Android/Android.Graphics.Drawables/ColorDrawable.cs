// Stand-in for Android's ColorDrawable: one colour.
namespace Android.Graphics.Drawables
{
    public partial class ColorDrawable : Drawable
    {
        Color color;

        public ColorDrawable()
        {
        }

        public ColorDrawable(Color color)
        {
            this.color = color;
        }

        public override int Alpha { get { return color.A; } set { SetAlpha(value); } }

        public override int Opacity => (int)Format.Translucent;

        public override void Draw(Canvas canvas)
        {
        }

        public override void SetAlpha(int alpha)
        {
            color.A = (byte)alpha;
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }
}
