/*
 * Shows a bottom sheet with three choices: play a rewarded video ad through the shared VideoMoney
 * instance, open UpgradeActivity, or replace the sheet's content with a RedeemView. The
 * constructor requires VideoMoney.Instance to exist and keeps that instance for the dialog's
 * lifetime. When no ad is loaded yet, OnCreateView shows a progress bar, disables the ad section
 * and starts a load if needed. It also subscribes to load events that re-enable the section or
 * hide the spinner. OnDestroy detaches every handler and clears the cancel callback so the
 * long-lived VideoMoney instance stops holding references to this dialog.
 */
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.Transitions;
using Android.Views;
using Android.Widget;
using System;

namespace Syravo.Monetization
{
    public class NoCoinsDialog : BottomSheetDialogFragment
    {
        private View viewAdd;
        private View upgradeSection;
        private LinearLayout redeemSection;
        private ViewGroup mainLayout;
        private ProgressBar progressBar;
        VideoMoney _videoMoney;

        /// <summary>
        /// Throws if VideoMoney.Instance is null, so the dialog can only be created after that
        /// instance exists.
        /// </summary>
        public NoCoinsDialog()
        {
            Validate();
            _videoMoney = VideoMoney.Instance;
        }

        void Validate()
        {
            if (VideoMoney.Instance == null)
                throw new Exception("Video money instance is null");
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = LayoutInflater.Inflate(Resource.Layout.nocoins_layout, null, false);
            viewAdd = view.FindViewById<View>(Resource.Id.view_add_section);
            upgradeSection = view.FindViewById<View>(Resource.Id.upgrade_pro_section);
            redeemSection = view.FindViewById<LinearLayout>(Resource.Id.reedem_coupon_section);
            mainLayout = view.FindViewById<LinearLayout>(Resource.Id.mainLayout);
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);

            viewAdd.Click += OnAdClicked;
            upgradeSection.Click += OnUpgradeClicked;
            redeemSection.Click += OnRedeemClicked;

            // With an ad already loaded, the ad section stays enabled and no load events are
            // subscribed.
            if (!_videoMoney.IsLoaded)
            {
                progressBar.Visibility = ViewStates.Visible;

                // A new load starts only when none was requested or the last one failed, so
                // reopening the dialog while a load is pending just waits for the existing one.
                if (!_videoMoney.LoadRequested || _videoMoney.adLoadFailed)
                {
                    _videoMoney.OnCanceledWithoutAd = () => StopLoading();
                    _videoMoney.LoadRewardedVideoAd();
                }

                DisableViewAdSection();
                _videoMoney.AdLoaded += _videoMoney_AdLoaded;
                _videoMoney.AdLoadFailed += _videoMoney_AdLoadFailed;
            }

            return view;
        }

        private void _videoMoney_AdLoadFailed(object sender, EventArgs e)
        {
            StopLoading();
        }

        private void _videoMoney_AdLoaded(object sender, EventArgs e)
        {
            EnableViewAdSection();
        }

        void DisableViewAdSection()
        {
            viewAdd.Enabled = false;
            viewAdd.Alpha = 0.6f;
        }

        /// <summary>
        /// Only hides the spinner; after a failed or cancelled load the ad section stays disabled
        /// and dimmed.
        /// </summary>
        void StopLoading()
        {
            progressBar.Visibility = ViewStates.Gone;
        }

        void EnableViewAdSection()
        {
            viewAdd.Enabled = true;
            viewAdd.Alpha = 1f;
            progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Clears mainLayout under a 300 ms fade on its parent; when the fade ends, the Listener
        /// adds a padded RedeemView inside a second delayed transition on mainLayout.
        /// </summary>
        private void OnRedeemClicked(object sender, EventArgs e)
        {
            var parent = (ViewGroup)mainLayout.Parent;
            Fade transition = new Fade();
            transition.SetDuration(300);
            transition.AddListener(new Listener(() =>
            {
                TransitionManager.BeginDelayedTransition(mainLayout);
                var primaryMargin = (int)Resources.GetDimension(Core.Resource.Dimension.primary_margin);
                var redeemView = new RedeemView(Context);
                redeemView.SetPadding(primaryMargin, 0, primaryMargin, 0);
                // Finishing the redeem flow closes the whole sheet.
                redeemView.OnProccesingComplete = () => Dismiss();
                mainLayout.AddView(redeemView);
            }));
            TransitionManager.BeginDelayedTransition(parent, transition);
            // Pinning the minimum height to the current height keeps the sheet from collapsing
            // while mainLayout is empty between the removal and the RedeemView being added.
            mainLayout.SetMinimumHeight(mainLayout.Height);
            mainLayout.RemoveAllViews();
        }

        void OnUpgradeClicked(object sender, EventArgs e)
        {
            var options = Android.App.ActivityOptions.MakeSceneTransitionAnimation(Activity).ToBundle();
            var intent = new Intent(Context, typeof(UpgradeActivity));
            // The hosting activity receives the result under UpgradeRequestCode, so it must check
            // that code to react to the upgrade.
            Activity.StartActivityForResult(intent, UpgradeHelper.UpgradeRequestCode, options);
            Dismiss();
        }

        private void OnAdClicked(object sender, EventArgs e)
        {
            // The sheet is dismissed before the ad is shown, so the ad is not displayed behind the
            // open dialog.
            Dismiss();
            _videoMoney.Show();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            viewAdd.Click -= OnAdClicked;
            upgradeSection.Click -= OnUpgradeClicked;
            redeemSection.Click -= OnRedeemClicked;
            _videoMoney.AdLoaded -= _videoMoney_AdLoaded;
            _videoMoney.AdLoadFailed -= _videoMoney_AdLoadFailed;
            _videoMoney.OnCanceledWithoutAd = null;
        }


        /// <summary>
        /// Adapts an Action to the transition listener interface; only OnTransitionEnd runs it, so
        /// a cancelled transition never runs the action.
        /// </summary>
        public class Listener : Java.Lang.Object, Transition.ITransitionListener
        {
            readonly Action _action;
            public Listener(Action action)
            {
                _action = action;
            }

            public void OnTransitionCancel(Transition transition)
            {
            }

            public void OnTransitionEnd(Transition transition)
            {
                _action?.Invoke();
            }

            public void OnTransitionPause(Transition transition)
            {
            }

            public void OnTransitionResume(Transition transition)
            {
            }

            public void OnTransitionStart(Transition transition)
            {
            }
        }
    }
}
