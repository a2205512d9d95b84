// Stand-in for the support library's ContextCompat: a permission is granted once the user allowed it on the Device.
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V4.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return Android.Device.Current.GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }
    }
}
