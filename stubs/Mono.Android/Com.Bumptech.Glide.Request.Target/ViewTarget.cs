// Stand-in for Glide's ViewTarget: a load into a view.
namespace Com.Bumptech.Glide.Request.Target
{
    public partial class ViewTarget : Java.Lang.Object, ITarget
    {
    }
}
