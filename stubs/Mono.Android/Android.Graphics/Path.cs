// Stand-in for Android's Path: a SkiaSharp SKPath.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Path : Java.Lang.Object
    {
        internal readonly SKPath SkPath = new SKPath();

        public void SetFillType(FillType ft)
        {
            SkPath.FillType = ft == FillType.EvenOdd ? SKPathFillType.EvenOdd : SKPathFillType.Winding;
        }

        public void Reset()
        {
            SkPath.Reset();
        }

        public void AddCircle(float x, float y, float radius, Direction dir)
        {
            SkPath.AddCircle(x, y, radius, dir == Direction.Cw ? SKPathDirection.Clockwise : SKPathDirection.CounterClockwise);
        }

        public sealed partial class FillType : Java.Lang.Object
        {
            public static FillType EvenOdd { get; } = new FillType();
        }

        public sealed partial class Direction : Java.Lang.Object
        {
            public static Direction Cw { get; } = new Direction();
        }
    }
}
