// Stand-in for Glide's DiskCacheStrategy: nothing is cached anyway.
namespace Com.Bumptech.Glide.Load.Engine
{
    public partial class DiskCacheStrategy : Java.Lang.Object
    {
        public static DiskCacheStrategy None { get; } = new DiskCacheStrategy();
    }
}
