/*
 * Animates the corner radius of a Viewer's GradientDrawable background during an Android
 * transition. Start and end captures record the initial and final radii, but only for Viewer
 * targets. CreateAnimator picks a direction from the viewer's current CornerRadius, and each
 * animator overwrites that value when it finishes, so consecutive runs alternate between shrinking
 * and growing the corners.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Transitions;
using Android.Util;
using Android.Views;
using Syravo.Controls;

namespace Syravo.Preview
{
    public class ChangeCorners : Transition
    {
        const string PropnameCornerRadius = "com.syravo.stupisscreens:ChangeCorners:cornerRadius";

        string[] transitionProperties = new[]
        {
            PropnameCornerRadius,
        };

        /// <summary>
        /// The defaults of 48 and 1 stay in effect only when one of the platform constructors is
        /// used; the (initial, final) constructor replaces both.
        /// </summary>
        readonly float initialCornerRadius = 48;
        readonly float finalCornerRadius = 1;

        public ChangeCorners(float initial, float final)
        {
            initialCornerRadius = initial;
            finalCornerRadius = final;
        }

        public ChangeCorners(IntPtr pointer, JniHandleOwnership transfer) : base(pointer, transfer)
        {
        }

        public ChangeCorners(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public override string[] GetTransitionProperties()
        {
            return transitionProperties;
        }

        public override void CaptureStartValues(TransitionValues transitionValues)
        {
            if (!(transitionValues.View is Viewer))
            {
                return;
            }
            transitionValues.Values.Add(PropnameCornerRadius, initialCornerRadius);
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
            if (!(transitionValues.View is Viewer))
            {
                return;
            }
            transitionValues.Values.Add(PropnameCornerRadius, finalCornerRadius);
        }

        /// <summary>
        /// CornerRadius acts as a direction flag. Any value other than 1 plays initial to final and
        /// then sets it to 1, while exactly 1 plays final to initial and then sets it to 48. For
        /// example, with initial 24 and final 0, a first run animates 24 to 0 and the next run
        /// animates 0 to 24.
        /// </summary>
        public override Animator CreateAnimator(ViewGroup sceneRoot, TransitionValues startValues, TransitionValues endValues)
        {

            if (!(endValues.View is Viewer viewer))
            {
                return null;
            }
            if (viewer.CornerRadius != 1)
            {
                return AnimateOut(endValues);
            }

            return AnimateIn(endValues);
        }

        private ObjectAnimator AnimateOut(TransitionValues endValues)
        {
            // The Background must be a GradientDrawable or the cast throws; ObjectAnimator drives
            // that drawable's cornerRadius setter by name.
            var animator = ObjectAnimator.OfFloat(
                (GradientDrawable)endValues.View.Background,
                "cornerRadius",
                initialCornerRadius, finalCornerRadius);
            animator.AnimationEnd += (s, e) => { ((Viewer)endValues.View).CornerRadius = 1; };
            return animator;
        }

        private ObjectAnimator AnimateIn(TransitionValues endValues)
        {
            var animator = ObjectAnimator.OfFloat(
                (GradientDrawable)endValues.View.Background,
                "cornerRadius",
                finalCornerRadius, initialCornerRadius);

            animator.AnimationEnd += (s, e) => { ((Viewer)endValues.View).CornerRadius = 48; };
            return animator;
        }
    }
}
