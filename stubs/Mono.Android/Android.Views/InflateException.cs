// Stand-in for Android's InflateException: a layout that cannot be built.
using System;

namespace Android.Views
{
    public partial class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }
}
