// Stand-in for Xamarin's conversions between numbers and Java.Lang.Object (the graphics part:
// transition values and animated values).
namespace Java.Lang
{
    public partial class Object
    {
        sealed class Boxed : Object
        {
            internal object Value;
        }

        public static implicit operator Object(int value) => new Boxed { Value = value };

        public static implicit operator Object(float value) => new Boxed { Value = value };

        public static explicit operator int(Object value) => (int)((Boxed)value).Value;
    }
}
