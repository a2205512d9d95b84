/*
 * Extension helpers that run Android property and circular-reveal animations on a view, and decode
 * image bytes into an ImageView. Each animation helper first calls Animatable and returns without
 * effect when the view is null or its Activity is destroyed. It then builds an ObjectAnimator or
 * reveal animator, starts it and, where supported, attaches an end handler. The async variants
 * return a Task that waits a fixed time with Task.Delay rather than on the animator's end event.
 * The synchronous ones return right after starting.
 */
using Android.Animation;
using Android.App;
using Android.Util;
using Android.Views;
using System;
using System.Threading.Tasks;

namespace Syravo.Core
{
    public static class ViewExtensions
    {
        public static async Task AnimateFadeAsync(
            this View self, 
            float to, 
            int duration,
            int delay = 0,
            ITimeInterpolator timeInterpolator = null,
            EventHandler animEnd = null
            )
        {
            if (!Animatable(self))
                return;

            // With a single value, OfFloat animates from the view's current alpha to the target,
            // for example from 1 to 0 for a fade out.
            var anim = ObjectAnimator.OfFloat(self, "alpha", to);
            anim.StartDelay = delay;
            anim.SetDuration(duration);
            if (timeInterpolator != null)
                anim.SetInterpolator(timeInterpolator);
            anim.Start();

            if (animEnd != null)
                anim.AnimationEnd += animEnd;

            // The wait covers only the duration, not the start delay. With delay 200 and duration
            // 300, the Task completes at about 300 ms while the fade runs until about 500 ms.
            await Task.Delay(duration);
        }

        static bool Animatable(View self)
        {
            // Null is checked first, so the cast is never reached for a null view. The cast
            // requires the view's Context to be an Activity.
            if (self == null || ((Activity)self.Context).IsDestroyed)
                return false;
            else
                return true;
        }

        public static void AnimateFade(
            this View self,
            float to,
            int duration,
            int delay = 0,
            ITimeInterpolator timeInterpolator = null,
            EventHandler animEnd = null)
        {
            if (!Animatable(self))
                return;

            var anim = ObjectAnimator.OfFloat(self, "alpha", to);
            anim.StartDelay = delay;
            anim.SetDuration(duration);
            if (timeInterpolator != null)
                anim.SetInterpolator(timeInterpolator);
            anim.Start();

            if (animEnd != null)
                anim.AnimationEnd += animEnd;
        }
       
        public static void AnimateFake(
            this View self,
            float to,
            int duration,
            int delay = 0,
            ITimeInterpolator timeInterpolator = null,
            EventHandler animEnd = null)
        {
            if (!Animatable(self))
                return;

            // Animates alpha to its own current value, so nothing visibly changes. The animator
            // acts as a timer that runs for delay plus duration and then raises animEnd.
            var anim = ObjectAnimator.OfFloat(self, "alpha", self.Alpha);
            anim.StartDelay = delay;
            anim.SetDuration(duration);
            if (timeInterpolator != null)
                anim.SetInterpolator(timeInterpolator);
            anim.Start();

            if (animEnd != null)
                anim.AnimationEnd += animEnd;
        }

        public static async Task AnimateYTranslationAsync(this View self, float to, int duration)
        {
            if (!Animatable(self))
                return;

            // translationY is an offset from the layout position, so a target of 0 returns the
            // view to where layout placed it.
            var anim = ObjectAnimator.OfFloat(self, "translationY", to);
            anim.SetDuration(duration);
            anim.Start();

            await Task.Delay(duration);
        }

        public static void AnimateYTranslation(this View self, float to, int duration)
        {
            if (!Animatable(self))
                return;

            // View.Y is the absolute Y position (layout top plus translation), unlike the offset
            // used by the async variant, so the same target value lands in a different place.
            var anim = ObjectAnimator.OfFloat(self, View.Y, to);
            anim.SetDuration(duration);
            anim.Start();
        }

        public static async Task AnimateXTranslation(this View self, float to, int duration)
        {
            if (!Animatable(self))
                return;            

            // Offset-based like the Y async variant; the returned Task finishes after the
            // duration.
            var anim = ObjectAnimator.OfFloat(self, "translationX", to);
            anim.SetDuration(duration);
            anim.Start();

            await Task.Delay(duration);
        }

        public static async Task CirclularRevealEffect(this View self, RevealType type)
        {
            if (!Animatable(self))
                return;

            Android.Animation.Animator revealAnimator;
            switch (type)
            {
                case RevealType.Expand:
                         // The reveal is centred in the view, and the half-diagonal radius is the
                         // distance from that centre to each corner, so the circle covers the
                         // whole view.
                         var x = self.Width / 2;
                         var y = self.Height / 2;

                        float radius = (float)hypot(x, y);

                        revealAnimator = ViewAnimationUtils.CreateCircularReveal(self, x, y, 0, radius);
                        // The view is made visible before starting so the growing circle is drawn
                        // at all.
                        self.Visibility = ViewStates.Visible;
                        revealAnimator.Start();
                        break;
                case RevealType.Collapse:
                         var collapseX = self.Width / 2;
                         var collapseY = self.Height / 2;

                        float collapseRadius = (float)hypot(collapseX, collapseY);

                        revealAnimator = ViewAnimationUtils.CreateCircularReveal(self, collapseX, collapseY, collapseRadius, 0);
                        // The circle shrinks to radius 0, but the view would show in full again
                        // once the animator ends, so it is hidden at that point.
                        revealAnimator.AnimationEnd += (s, e) => {
                            self.Visibility = ViewStates.Invisible;
                        };
                        revealAnimator.Start();
                        break;

                default:
                    // Only reached for a value cast outside the two defined members.
                    throw new ArgumentOutOfRangeException();
            }

            // No duration is set here, so this waits the animator's own default duration, and no
            // start delay is used in this method.
            await Task.Delay((int)revealAnimator.Duration);
        }

        public static  void CirclularRevealEffectSynced(this View self, RevealType type, int startDelay = 0 , EventHandler animEnd = null)
        {
            if (!Animatable(self))
                return;

            Android.Animation.Animator revealAnimator;
            switch (type)
            {
                case RevealType.Expand:                    
                    var x = self.Width / 2;
                    var y = self.Height / 2;

                    var radius = (float)hypot(x, y);

                    revealAnimator = ViewAnimationUtils.CreateCircularReveal(self, x, y, 0, radius);
                    // As in the async version, the view must be visible before the expanding
                    // circle starts.
                    self.Visibility = ViewStates.Visible;
                    revealAnimator.Start();
                    break;
                case RevealType.Collapse:
                    var collapseX = self.Width / 2;
                    var collapseY = self.Height / 2;
                    var collapseRadius = (float)hypot(collapseX, collapseY);

                    revealAnimator = ViewAnimationUtils.CreateCircularReveal(self, collapseX, collapseY, collapseRadius, 0);
                    revealAnimator.AnimationEnd += (s, e) => {
                        self.Visibility = ViewStates.Invisible;
                    };
                    // The start delay is applied only in the Collapse branch; Expand starts at
                    // once.
                    revealAnimator.StartDelay = startDelay;
                    revealAnimator.Start();
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // On collapse, animEnd runs in addition to the handler that hides the view.
            if (animEnd != null)
                revealAnimator.AnimationEnd += animEnd;
        }

        static double hypot(int x, int y)
        {
            // Integer squares are summed before the root. For x 100 and y 50 (a 200 by 100 view),
            // that gives 12500 and a radius of about 111.8.
            return Math.Sqrt(x * x + y * y);
        }

        public enum RevealType
        {
            Expand,
            Collapse
        }
    }

    public static class ImageViewExtensions
    {
        public static void SetImageSoure(
            this Android.Widget.ImageView self
            ,byte[] imageBytes
        )
        {
            // A null array throws at Length. Bytes that do not decode yield a null bitmap, which
            // is still passed to SetImageBitmap.
            var bitmap = Android.Graphics.BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
            self.SetImageBitmap(bitmap);
        }
    }
}
