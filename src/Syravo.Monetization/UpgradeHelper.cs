/*
 * Holds the upgrade screen's request code and stores the premium flag under "is_premium" through
 * AppSettings.
 */
using Syravo.Auxiliary;

namespace Syravo.Monetization
{
    public class UpgradeHelper
    {
        public const int UpgradeRequestCode = 110;

        public static bool HasUpgraded
        {
            get { return AppSettings.RetriveBool("is_premium"); }
            set { AppSettings.SaveBool("is_premium", value); }
        }
    }
}
