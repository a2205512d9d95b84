// Stand-in for the design library's BottomSheetDialogFragment: a DialogFragment (shown as a dialog).
namespace Android.Support.Design.Widget
{
    public partial class BottomSheetDialogFragment : Android.Support.V4.App.DialogFragment
    {
    }
}
