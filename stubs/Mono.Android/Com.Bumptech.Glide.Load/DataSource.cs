// Stand-in for Glide's DataSource: where a loaded image came from.
namespace Com.Bumptech.Glide.Load
{
    public sealed partial class DataSource : Java.Lang.Object
    {
        public static DataSource Local { get; } = new DataSource();
    }
}
