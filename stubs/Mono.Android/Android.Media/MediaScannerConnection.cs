// Stand-in for Android's MediaScannerConnection: there is no gallery index; the file itself is the result.
using Android.Content;

namespace Android.Media
{
    public partial class MediaScannerConnection : Java.Lang.Object
    {
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
        {
        }

        public partial interface IOnScanCompletedListener
        {
        }
    }
}
