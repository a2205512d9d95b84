// Stand-in for Java's Integer: the static helpers the project calls.
namespace Java.Lang
{
    public sealed partial class Integer : Object
    {
        public static string ToHexString(int i)
        {
            return ((uint)i).ToString("x");
        }
    }
}
