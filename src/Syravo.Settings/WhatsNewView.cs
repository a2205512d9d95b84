/*
 * Shows the current version's new features in a bottom sheet. The dialog fragment builds a
 * WhatsNewView with its close button enabled and dismisses itself when the view raises
 * CloseClicked. The view inflates its layout into itself, titles it with the version number, and
 * lists the features in a vertical RecyclerView.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Settings;
using System;
using Syravo.Core;

namespace Syravo.Settings {
    public class WhatsNewDialogFragment : BottomSheetDialogFragment {
        public override void SetupDialog(Dialog dialog, int style) {
            base.SetupDialog(dialog, style);
            var view = new WhatsNewView(Context, true);
            dialog.SetContentView(view);

            view.CloseClicked += OnClosed;
        }

        private void OnClosed(object sender, EventArgs e) {
            Dismiss();
        }
    }

    public class WhatsNewView : RelativeLayout {
        private readonly bool _closeEnabled;
        private ImageButton _closeButton;
        private RecyclerView.LayoutManager _layoutManager;
        private RecyclerView _recyclerView;
        private FeaturesAdapter _adapter;

        public WhatsNewView(Context context, bool closeEnabled) : base(context) {
            _closeEnabled = closeEnabled;

            Init();
        }
        public event EventHandler CloseClicked;
        private void Init() {
            // Inflating with this as the root attaches the layout's views to this RelativeLayout,
            // so the FindViewById calls below search those views.
            Inflate(Context, Resource.Layout.whatsnew_view, this);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.features_rv);
            _closeButton = FindViewById<ImageButton>(Resource.Id.close_btn);
            FindViewById<TextView>(Resource.Id.mainTitleText).Text = "What's new in " + VersionInfo.CurrentVersion.Number;
            _adapter = new FeaturesAdapter(VersionInfo.CurrentVersion.NewFeatures);
            _recyclerView.SetAdapter(_adapter);
            _layoutManager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);
            _recyclerView.SetLayoutManager(_layoutManager);

            // When close is disabled, the button keeps the visibility set in the layout and gets
            // no handler, so CloseClicked never fires.
            if (_closeEnabled) {
                _closeButton.Visibility = ViewStates.Visible;

                _closeButton.Click += OnClosed;
            }

        }

        private void OnClosed(object sender, EventArgs e) {
            // The event is raised again with the button as the sender.
            CloseClicked?.Invoke(sender, e);
        }
    }
}
