// Stand-in for Android's MenuItem.
namespace Android.Views
{
    public partial interface IMenuItem
    {
        int ItemId { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
    }
}
