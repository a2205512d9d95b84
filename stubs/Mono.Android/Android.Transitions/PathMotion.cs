// Stand-in for Android's PathMotion: the path a moving view would follow.
namespace Android.Transitions
{
    public abstract partial class PathMotion : Java.Lang.Object
    {
    }
}
