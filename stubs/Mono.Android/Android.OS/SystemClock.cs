// Stand-in for Android's SystemClock: milliseconds since this process started.
using System.Diagnostics;

namespace Android.OS
{
    public sealed partial class SystemClock : Java.Lang.Object
    {
        private static readonly Stopwatch Clock = Stopwatch.StartNew();

        public static long UptimeMillis()
        {
            return Clock.ElapsedMilliseconds;
        }
    }
}
