// Stand-in for Glide's GlideException: why a load failed.
namespace Com.Bumptech.Glide.Load.Engine
{
    public sealed partial class GlideException : Java.Lang.Exception
    {
        public GlideException(string message) : base(message)
        {
        }
    }
}
