// Stand-in for Glide's RequestOptions: only the override size matters here (nothing is cached).
using Com.Bumptech.Glide.Load.Engine;

namespace Com.Bumptech.Glide.Request
{
    public partial class RequestOptions : Java.Lang.Object
    {
        internal int OverrideWidth, OverrideHeight;

        /// <summary>
        /// The strategy is ignored here, unlike Glide, which keeps it.
        /// </summary>
        public static RequestOptions DiskCacheStrategyOf(DiskCacheStrategy strategy)
        {
            return new RequestOptions();
        }

        public static RequestOptions OverrideOf(int width, int height)
        {
            return new RequestOptions { OverrideWidth = width, OverrideHeight = height };
        }

        public RequestOptions SkipMemoryCache(bool skip)
        {
            return this;
        }
    }
}
