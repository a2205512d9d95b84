// Stand-in for Glide's TransitionOptions: how a loaded image comes in.
namespace Com.Bumptech.Glide
{
    public abstract partial class TransitionOptions : Java.Lang.Object
    {
    }
}
