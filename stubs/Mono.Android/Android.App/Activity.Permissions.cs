// Stand-in for Android's Activity, its runtime permissions: the user answers a request on the Device and the
// answer comes back through OnRequestPermissionsResult.
using Android.Content.PM;

namespace Android.App
{
    public partial class Activity
    {
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            Android.Device.Current.RequestPermissions(this, permissions, requestCode);
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
