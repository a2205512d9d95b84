// Stand-in for Android's Outline: the shape a view clips to; nothing is rendered, so it keeps nothing.
namespace Android.Graphics
{
    public sealed partial class Outline : Java.Lang.Object
    {
        public void SetRoundRect(int left, int top, int right, int bottom, float radius)
        {
        }
    }
}
