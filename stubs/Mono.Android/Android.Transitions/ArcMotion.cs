// Stand-in for Android's ArcMotion: moves along an arc.
namespace Android.Transitions
{
    public partial class ArcMotion : PathMotion
    {
    }
}
