// Stand-in for the Support library's DialogFragment: Show adds it with a Dialog holding its view (SetupDialog,
// then OnCreateView); Dismiss, or Back on the dialog, removes it.
using Android.App;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class DialogFragment : Fragment
    {
        internal Dialog Dialog;

        public void Show(FragmentManager manager, string tag)
        {
            _manager = manager;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        private FragmentManager _manager;

        public virtual void SetupDialog(Dialog dialog, int style)
        {
        }

        public void Dismiss()
        {
            Dialog?.Dismiss();
        }

        internal override void PerformAdd(FragmentActivity activity, ViewGroup container, bool returning)
        {
            Activity = activity;
            Dialog = new Dialog(activity);
            Dialog.Dismissed = () => _manager.RemoveNow(this, false);
            SetupDialog(Dialog, 0);
            base.PerformAdd(activity, null, returning);
            if (View != null)
                Dialog.SetContentView(View);
            Dialog.Show();
        }

        internal override void PerformRemove(ViewGroup container, bool keep)
        {
            base.PerformRemove(null, keep);
        }
    }
}
