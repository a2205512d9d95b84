// Stand-in for Android's Animatable: a drawable that can run an animation.
namespace Android.Graphics.Drawables
{
    public partial interface IAnimatable
    {
        bool IsRunning { get; }

        void Start();

        void Stop();
    }
}
