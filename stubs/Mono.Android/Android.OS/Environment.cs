// Stand-in for Android's Environment: public storage is <data folder>/sdcard on the Device.
namespace Android.OS
{
    public partial class Environment : Java.Lang.Object
    {
        public static string DirectoryPictures => "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(Android.Device.Current.DataFolder, "sdcard"), type);
        }
    }
}
