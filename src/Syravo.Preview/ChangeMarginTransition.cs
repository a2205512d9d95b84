/*
 * Animates a Viewer's bottom margin from 0 to 120 pixels during a transition. Start and end
 * captures record these fixed values, but only for Viewer targets. CreateAnimator returns a
 * ValueAnimator whose update handler writes each intermediate margin into the view's layout
 * parameters.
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
    public class ChangeMargin : Transition
    {
        const string PropnameMarginBottom = "com.syravo.stupisscreens:ChangeMargin:marginBottom";

        string[] transitionProperties = new[]
        {
            PropnameMarginBottom,
        };

        /// <summary>
        /// Margins in MarginLayoutParams are in pixels, so 120 is not scaled by screen density.
        /// </summary>
        const int initialMarginBottom = 0;
        const int finalMarginBottom = 120;

        public ChangeMargin()
        {
        }

        public ChangeMargin(IntPtr pointer, JniHandleOwnership transfer) : base(pointer, transfer)
        {
        }

        public ChangeMargin(Context context, IAttributeSet attrs) : base(context, attrs)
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
            transitionValues.Values.Add(PropnameMarginBottom, initialMarginBottom);
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
            if (!(transitionValues.View is Viewer))
            {
                return;
            }
            transitionValues.Values.Add(PropnameMarginBottom, finalMarginBottom);
        }

        /// <summary>
        /// Non-Viewer targets get no animator, and every Viewer gets the 0 to 120 animation
        /// whatever values were captured.
        /// </summary>
        public override Animator CreateAnimator(ViewGroup sceneRoot, TransitionValues startValues, TransitionValues endValues)
        {
            if (!(endValues.View is Viewer))
            {
                return null;
            }
            return AnimateOut(endValues);
        }

        private static Animator AnimateOut(TransitionValues endValues)
        {
            var background = (GradientDrawable)(endValues.View.Background);
            var animator = ValueAnimator.OfInt(initialMarginBottom, finalMarginBottom);
            // The view's layout parameters must be MarginLayoutParams or the cast throws, and the
            // same instance is changed on every frame.
            var viewParams = (ViewGroup.MarginLayoutParams)endValues.View.LayoutParameters;
            animator.Update += (s,e)=> {
               // AnimatedValue is boxed, hence the int cast. Reassigning LayoutParameters makes
               // the view request a new layout so the changed margin shows; changing the object
               // alone does not.
               viewParams.BottomMargin = (int)e.Animation.AnimatedValue;
                endValues.View.LayoutParameters = viewParams;
            };
            return animator;
        }

        private static Animator AnimateIn(TransitionValues endValues)
        {
            var animator = ObjectAnimator.OfFloat(
                (GradientDrawable)endValues.View.Background,
                "cornerRadius",
                finalMarginBottom, initialMarginBottom);

            animator.AnimationEnd += (s, e) => { ((Viewer)endValues.View).CornerRadius = 0; };
            return animator;
        }
    }
}
