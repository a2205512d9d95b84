// Stand-in for Android's Uri: the text of a uri.
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        private sealed partial class StringUri : Uri
        {
        }

        private string _text;

        public static Uri Parse(string uriString)
        {
            return new StringUri { _text = uriString };
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new StringUri { _text = "file://" + System.IO.Path.GetFullPath(file.Path) };
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
