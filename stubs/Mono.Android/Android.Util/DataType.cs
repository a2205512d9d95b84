// Stand-in for Android's TypedValue data types: the range of colour values.
namespace Android.Util
{
    public enum DataType
    {
        FirstColorInt = 28,
        LastColorInt = 31
    }
}
