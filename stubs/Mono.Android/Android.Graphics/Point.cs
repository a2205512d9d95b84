// Stand-in for Android's Point: two integer coordinates.
namespace Android.Graphics
{
    public partial class Point : Java.Lang.Object
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
