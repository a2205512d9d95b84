// Stand-in for Xamarin's JniHandleOwnership (named by the project's (IntPtr, JniHandleOwnership) constructors).
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }
}
