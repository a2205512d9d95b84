// Stand-in for Android's Log: lines go to the debug output.
namespace Android.Util
{
    public sealed partial class Log : Java.Lang.Object
    {
        public static int Info(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine($"I/{tag}: {msg}");
            // Gives 0 here, while Android's Log returns the number of bytes written.
            return 0;
        }

        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Debug.WriteLine($"D/{tag}: {msg}");
            return 0;
        }
    }
}
