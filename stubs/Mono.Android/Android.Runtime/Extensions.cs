// Stand-in for Xamarin's Android.Runtime.Extensions: JavaCast is a plain cast here.
namespace Android.Runtime
{
    public static partial class Extensions
    {
        public static TResult JavaCast<TResult>(this Java.Lang.Object instance) where TResult : class
        {
            return instance as TResult;
        }
    }
}
