// Stand-in for Android's Animator: Start() posts the end (after StartDelay) to the UI queue:
// AnimationStart, the end value, AnimationEnd.
using System;
using Android.OS;

namespace Android.Animation
{
    public abstract partial class Animator : Java.Lang.Object
    {
        long duration = 300;

        public virtual long Duration => duration;

        public virtual long StartDelay { get; set; }

        public event EventHandler AnimationStart;

        public event EventHandler AnimationEnd;

        public virtual Animator SetDuration(long duration)
        {
            this.duration = duration;
            return this;
        }

        // Animations end at once, so the curve is not used.
        public virtual void SetInterpolator(ITimeInterpolator value)
        {
        }

        public virtual void Start()
        {
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                AnimationStart?.Invoke(this, EventArgs.Empty);
                SetEndValues();
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            }, StartDelay);
        }

        internal virtual void SetEndValues()
        {
        }
    }
}
