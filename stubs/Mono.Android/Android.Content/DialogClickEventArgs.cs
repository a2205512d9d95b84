// Stand-in for Xamarin's DialogClickEventArgs: which dialog button was clicked.
using System;

namespace Android.Content
{
    public partial class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
