// Stand-in for Android's AnimatedVectorDrawable: its animation ends at once.
namespace Android.Graphics.Drawables
{
    public partial class AnimatedVectorDrawable : Drawable, IAnimatable
    {
        public bool IsRunning => false;

        /// <summary>
        /// Unlike Android's, this Start animates nothing, so IsRunning stays false.
        /// </summary>
        public void Start()
        {
        }

        public void Stop()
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
