// Stand-in for Android's Parcelable interface (what an intent extra like a Uri is).
namespace Android.OS
{
    public partial interface IParcelable
    {
    }
}
