// Stand-in for Android's Menu.
namespace Android.Views
{
    public partial interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
    }
}
