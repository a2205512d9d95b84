// Stand-in for Android's TypedValue (the settings part): the type of a resolved value.
namespace Android.Util
{
    public partial class TypedValue
    {
        public DataType Type;
    }
}
