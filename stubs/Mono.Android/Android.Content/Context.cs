// Stand-in for Android's Context: the installed app's resources, services, files and activity starts,
// all of the one Android.Device.
using System.IO;
using System.Xml;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public virtual Resources Resources => Android.Device.Current.Resources;

        public virtual Resources.Theme Theme => Android.Device.Current.Theme;

        public AssetManager Assets => Android.Device.Current.Assets;

        /// <summary>
        /// Never null here, unlike Android, which gives null when shared storage is unavailable.
        /// </summary>
        public Java.IO.File ExternalCacheDir
        {
            get
            {
                var dir = Path.Combine(Android.Device.Current.DataFolder, "sdcard", "Android", "data", Android.Device.Current.AppName, "cache");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case "display": return new Android.Hardware.Display.DisplayManager();
                case "window": return new Android.Views.WindowManager();
                case "layout_inflater": return new Android.Views.LayoutInflater(this);
                default: return null;
            }
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public Drawable GetDrawable(int id)
        {
            using (var stream = Resources.Table.Open("drawable", id, out string fileName))
            {
                if (fileName.EndsWith(".xml"))
                    using (var reader = XmlReader.Create(stream))
                        return Drawable.CreateFromXml(Resources, reader);
                var bytes = new MemoryStream();
                stream.CopyTo(bytes);
                return new BitmapDrawable(Resources, Android.Graphics.BitmapFactory.DecodeByteArray(bytes.ToArray(), 0, (int)bytes.Length));
            }
        }

        /// <summary>
        /// No new-task flag is needed here, unlike Android, where starting an activity from a
        /// context that is not an activity without that flag throws.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            Android.Device.Current.Launch(this, intent, -1, null);
        }

        public virtual void StartActivity(Intent intent, Android.OS.Bundle options)
        {
            Android.Device.Current.Launch(this, intent, -1, options);
        }
    }
}
