// Stand-in for the phone, its permission dialog: the user allows what an app asks for, unless a test says Deny;
// the phone remembers what was granted and what was denied.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Android
{
    public sealed partial class Device
    {
        internal readonly HashSet<string> GrantedPermissions = new HashSet<string>();
        internal readonly HashSet<string> DeniedPermissions = new HashSet<string>();

        // The user's answer to permission requests: Allow, or Deny when set.
        public bool DeniesPermissions { get; set; }

        internal void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            // Every permission asked for is allowed here, even one Android would deny because the
            // manifest does not declare it.
            foreach (var permission in permissions)
                (DeniesPermissions ? DeniedPermissions : GrantedPermissions).Add(permission);
            var results = permissions.Select(p => GrantedPermissions.Contains(p) ? Permission.Granted : Permission.Denied).ToArray();
            Looper.MainLooper.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results), 0);
        }
    }
}
