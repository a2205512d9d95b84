// Stand-in for the support library's ActivityCompat: a rationale is due once the user has denied the permission.
using Android.App;

namespace Android.Support.V4.App
{
    public partial class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
        {
            // Any denial counts here, while Android returns false once the user has also asked not
            // to be asked again.
            return Android.Device.Current.DeniedPermissions.Contains(permission);
        }
    }
}
