// Stand-in for Glide's Target: where a load ends up.
namespace Com.Bumptech.Glide.Request.Target
{
    public partial interface ITarget
    {
    }
}
