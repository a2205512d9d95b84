// Stand-in for Android's View (Monetization's part): padding and minimum height, which change nothing here
// (nothing is laid out or drawn).
namespace Android.Views
{
    public partial class View
    {
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetMinimumHeight(int minHeight)
        {
        }
    }
}
