using Android.Graphics;
using Android.Graphics.Drawables;

namespace Syravo.Showcase
{
    /// <summary>
    /// ShowcaseDrawable class takes care of drawing views and clearing showcase
    /// </summary>
    public class ShowcaseDrawable : Drawable
    {
        private Paint _paint;
        private Path _path;
        private Android.Graphics.Color _color;

        // Other needed variables
        private readonly Bitmap _viewCache;
        private readonly float _posX, _posY, _rad, _backRad;
        private readonly bool _drawViewCache;

        /// <summary>
        /// Initialize per drawable fields
        /// </summary>
        /// <param name="color"></param>
        /// <param name="rad"></param>
        /// <param name="backRad"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        /// <param name="viewCache"></param>
        /// <param name="drawViewCache"></param>
        public ShowcaseDrawable(Android.Graphics.Color color, float rad, float backRad, float posX, float posY, Bitmap viewCache, bool drawViewCache)
        {
            _paint = new Paint() { AntiAlias = true };
            _paint.SetStyle(Paint.Style.Fill);
            _path = new Path();
            _path.SetFillType(Path.FillType.EvenOdd);

            _path = new Path();
            _path.SetFillType(Path.FillType.EvenOdd);
            this._posX = posX;
            this._posY = posY;
            _rad = rad;
            _color = color;
            _viewCache = viewCache;
            _backRad = backRad;
            _drawViewCache = drawViewCache;
        }

        /// <summary>
        /// Opacity of the drawable
        /// </summary>
        public override int Opacity
        {
            // Translucent because only part of the bounds is painted.
            get { return (int) Format.Translucent; }
        }


        /// <summary>
        /// Drawing logic
        /// </summary>
        /// <param name="canvas"></param>
        public override void Draw(Canvas canvas)
        {
            // Reassigned on every draw because the view-cache branch below leaves the paint white.
            _paint.Color = _color;
            // The path is empty until OnBoundsChange runs, so this draws nothing before bounds are
            // set.
            canvas.DrawPath(_path, _paint);
            if (_drawViewCache)
            {
                _paint.Color = Android.Graphics.Color.White;
                // Draw background for showcased view
                canvas.DrawCircle(_posX, _posY, _rad, _paint);
                // Draw showcased view
                canvas.DrawBitmap(_viewCache, _posX - (_viewCache.Width / 2), _posY - (_viewCache.Height / 2), null);
            }
        }

        /// <summary>
        /// Sets transparency
        /// </summary>
        /// <param name="alpha"></param>
        public override void SetAlpha(int alpha)
        {
            _paint.Alpha = alpha;
        }

        /// <summary>
        /// Sets color filter
        /// </summary>
        /// <param name="cf"></param>
        public override void SetColorFilter(ColorFilter cf)
        {
            _paint.SetColorFilter(cf);
        }

        /// <summary>
        /// Redraws when bounds are changed
        /// </summary>
        /// <param name="bounds"></param>
        protected override void OnBoundsChange(Rect bounds)
        {
            Repath(bounds);
        }

        /// <summary>
        /// Redraws view cut out of showcase
        /// </summary>
        /// <param name="bounds"></param>
        private void Repath(Rect bounds)
        {
            // Clear old circles first, because bounds can change more than once and a third or
            // fourth circle would flip which areas the even-odd rule fills.
            _path.Reset();
            // With even-odd fill, two circles on the same centre fill only the ring between them.
            // For example, rad 50 and backRad 80 fill a 30-pixel band and leave the inner disc of
            // radius 50 empty.
            _path.AddCircle(_posX, _posY, _backRad, Path.Direction.Cw);
            _path.AddCircle(_posX, _posY, _rad, Path.Direction.Cw);
        }

    }
}
