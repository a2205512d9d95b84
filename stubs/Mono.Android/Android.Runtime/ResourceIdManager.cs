// Stand-in for Xamarin.Android's ResourceIdManager: the resource numbers are those in the Resource classes, so there is nothing to update.
namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
