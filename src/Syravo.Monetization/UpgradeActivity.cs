/*
 * Builds the upgrade screen by inflating one pro_cell for each UpgradeData.ProItems entry into the
 * pro_rv list, then buys the syravo_pro in-app product when upgrade_rl is tapped. A purchase
 * connects to billing, buys, then disconnects, and only a non-null purchase marks the user as
 * upgraded and swaps in the success layout.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Plugin.InAppBilling;

namespace Syravo.Monetization
{
    /// <summary>
    /// The upgrade screen: lists what Pro gives and sells it through the store's billing.
    /// On a purchase the user is upgraded, the caller gets Result.Ok and a thank-you is shown.
    /// </summary>
    [Activity(Label = "Upgrade")]
    public class UpgradeActivity : AppCompatActivity
    {
        const string ProductId = "syravo_pro";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.upgrade_layout);

            var proList = FindViewById<LinearLayout>(Resource.Id.pro_rv);
            foreach (var item in UpgradeData.ProItems)
            {
                // Inflated with attachToRoot false, so the cell gets proList's layout params but
                // is added only once, by AddView below.
                var cell = LayoutInflater.Inflate(Resource.Layout.pro_cell, proList, false);
                cell.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(item.Icon);
                cell.FindViewById<TextView>(Resource.Id.title).Text = item.Title;
                cell.FindViewById<TextView>(Resource.Id.summary).Text = item.Details;
                proList.AddView(cell);
            }

            FindViewById<View>(Resource.Id.upgrade_rl).Click += OnUpgradeClicked;
        }

        private async void OnUpgradeClicked(object sender, EventArgs e)
        {
            var billing = CrossInAppBilling.Current;
            // When billing cannot connect, the tap ends here with no message to the user.
            if (!await billing.ConnectAsync())
                return;

            var purchase = await billing.PurchaseAsync(ProductId, ItemType.InAppPurchase);
            // Disconnects whether or not the purchase went through, before the result is checked.
            await billing.DisconnectAsync();
            if (purchase == null)
            {
                Toast.MakeText(this, "The upgrade was not purchased", ToastLength.Short).Show();
                return;
            }

            // Once this is set, PopupMoney.Show returns false, so no more interstitials are shown.
            UpgradeHelper.HasUpgraded = true;
            SetResult(Result.Ok);
            SetContentView(Resource.Layout.layout_upgrade_success);
        }
    }
}
