/*
 * Shows a RedeemView in a bottom sheet; when a coupon is redeemed it calls Completed and then
 * dismisses itself. After an invalid coupon the sheet stays open for another try.
 */
using System;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Syravo.Monetization;

namespace Syravo.Settings
{
    public class RedeemDialogFragment : BottomSheetDialogFragment
    {
        public Action Completed;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var redeemView = new RedeemView(Context);
            redeemView.OnProccesingComplete = () =>
            {
                Completed?.Invoke();
                Dismiss();
            };
            return redeemView;
        }
    }
}
