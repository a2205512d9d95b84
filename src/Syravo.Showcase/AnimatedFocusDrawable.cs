/*
 * Draws a white stroked circle around a fixed point that grows and fades while a timed animation
 * runs, then restarts itself a bounded number of times. Start records the start time and schedules
 * Run every 16 ms. Each Run invalidates the drawable so that Draw paints a new frame, until the
 * next frame would pass the duration. Draw adds radius growth and alpha loss from the interpolated
 * elapsed time. When Draw sees the animation stopped, it resets both values and calls
 * ReStartIfNeeded.
 */
using Android.Animation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views.Animations;
using Java.Lang;

namespace Syravo.Showcase
{
    /// <summary>
    /// A drawable that animates an expanding and fading focus ring around a point.
    /// </summary>
    public class AnimatedFocusDrawable : Drawable, IRunnable, IAnimatable
    {
        private const long FRAME_DELAY = 16;

        private bool mRunning;

        private long mStartTime;

        private int mDuration = 1000;

        private readonly float stroke = 20;

        private Color mColor = Color.White;
        private Paint mPaint;
        private readonly float _xPos;
        private readonly float _yPos;
        private readonly float _rad;
        private float stepup = 0f;
        private float alphaReduction = 0f;
        private bool _animStarted;
        private int _animStepCount;
        const int MaxStep = 10;

        private ITimeInterpolator mInterpolator = new AccelerateDecelerateInterpolator();
        public AnimatedFocusDrawable(float xPos, float yPos, float rad)
        {
            _xPos = xPos;
            _yPos = yPos;
            // Pulls the radius in by half the 20 px stroke, so the ring's outer edge starts at the
            // given radius; e.g. rad 100 gives a centre-line radius of 90.
            _rad = rad - stroke / 2;
            InitPaint();
        }
        private void InitPaint()
        {
            mPaint = new Paint()
            {
                Color = mColor,
                AntiAlias = true,
            };

            mPaint.SetStyle(Paint.Style.Stroke);
            mPaint.StrokeWidth = stroke;
        }

        public override void Draw(Canvas canvas)
        {
            if (IsRunning)
            {
                _animStarted = true;
                var normalized = (float)((SystemClock.UptimeMillis() - mStartTime) / (double)mDuration);
                var mappedTime = mInterpolator.GetInterpolation(normalized);

                // Growth is added to on every frame rather than set, so each frame widens the ring
                // by the interpolated fraction times 3.9 px; at half time the curve gives 0.5, so
                // that frame adds 1.95 px.
                stepup = stepup + (mappedTime * 3.9f);
                alphaReduction = alphaReduction + (mappedTime * 8.5f);

                mPaint.Color = new Color(mColor.R, mColor.G, mColor.B, (byte)(mColor.A - alphaReduction));

                canvas.DrawCircle(_xPos, _yPos, _rad + stepup, mPaint);
            }
            else
            {
                stepup = 0;
                alphaReduction = 0;
                ReStartIfNeeded();
            }
        }

        void ReStartIfNeeded()
        {
            // Restarts only after at least one running frame has been drawn; the count check lets
            // counts 0 through 10 pass, which gives 11 restarts after the first run.
            if (_animStarted && _animStepCount <= MaxStep)
            {
                _animStepCount++;
                Start();
            }
        }

        void AnimateVisibility()
        {
            var anim = ObjectAnimator.OfFloat(this, "alpha", 1);
            anim.SetDuration(3000);
            anim.Start();
        }

        public void Start()
        {
            if (IsRunning)
            {
                Stop();
            }
            mRunning = true;
            mStartTime = SystemClock.UptimeMillis();

            InvalidateSelf();
            ScheduleSelf(this, mStartTime + FRAME_DELAY);
        }

        public void Stop()
        {
            UnscheduleSelf(this);
            mRunning = false;
        }

        public bool IsRunning => mRunning;

        public void Run()
        {
            InvalidateSelf();
            var currTime = SystemClock.UptimeMillis();

            // Stops rescheduling once the next frame would pass start time plus duration; the
            // final invalidation then reaches Draw with the animation stopped, which triggers the
            // restart.
            if (currTime + FRAME_DELAY < mStartTime + mDuration)
            {
                ScheduleSelf(this, currTime + FRAME_DELAY);
            }
            else
            {
                mRunning = false;
            }
        }

        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }

        public override int Opacity => 0;
    }
}
