/*
 * A coupon form that inflates redeem_view into itself and hooks up its button. A click disables
 * the button, shows the loader and starts a new RedeemCoinRequest with the typed text. When the
 * request completes, the coins it answers are added, a toast is shown and OnProccesingComplete is
 * called. When it fails, the loader is hidden, the button is enabled again and a toast says the
 * coupon is not valid.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Syravo.Core;

namespace Syravo.Monetization
{
    /// <summary>
    /// The coupon form: the key typed is sent to the coupon server and the coins it answers are added.
    /// </summary>
    public class RedeemView : LinearLayout
    {
        private EditText _couponInput;
        private Button _redeemButton;
        private View _loader;

        public Action OnProccesingComplete { get; set; }

        public RedeemView(Context context) : base(context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.redeem_view, this, true);
            _couponInput = FindViewById<EditText>(Resource.Id.input_coupon);
            _redeemButton = FindViewById<Button>(Resource.Id.btn_redeem);
            _loader = FindViewById<View>(Resource.Id.loader_layout);
            _redeemButton.Click += OnRedeemClicked;
        }

        private void OnRedeemClicked(object sender, EventArgs e)
        {
            // Disabled first, so further taps cannot start a second request while this one runs.
            _redeemButton.Enabled = false;
            _loader.Visibility = ViewStates.Visible;

            // A fresh request for each click, with both handlers attached before Start so its
            // outcome reaches this view.
            var request = new RedeemCoinRequest();
            request.OnCompleted += OnRedeemCompleted;
            request.OnError += OnRedeemError;
            request.Start(_couponInput.Text);
        }

        /// <summary>
        /// Only the error path restores the button and loader; on success they stay disabled and
        /// visible, and what follows is left to OnProccesingComplete.
        /// </summary>
        private void OnRedeemCompleted(object sender, RedeemCoinRequest.CompletedArgs e)
        {
            CoinHelper.AddCoins(e.Coins);
            Toast.MakeText(Context, $"{e.Coins} coins added", ToastLength.Short).Show();
            OnProccesingComplete?.Invoke();
        }

        private void OnRedeemError(object sender, EventArgs e)
        {
            _loader.Visibility = ViewStates.Gone;
            _redeemButton.Enabled = true;
            Toast.MakeText(Context, "This coupon is not valid", ToastLength.Short).Show();
        }
    }
}
