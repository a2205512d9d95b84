// Stand-in for Android's ActivityNotFoundException.
using System;

namespace Android.Content
{
    public partial class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
