// Stand-in for Android's ViewParent.
namespace Android.Views
{
    public partial interface IViewParent
    {
        IViewParent Parent { get; }
    }
}
