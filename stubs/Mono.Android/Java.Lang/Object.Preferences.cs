// Stand-in for Xamarin's conversions between bool/string and Java.Lang.Object (the preference part:
// the new values that preferences hand to PreferenceChange).
namespace Java.Lang
{
    public partial class Object
    {
        sealed class BoxedValue : Object
        {
            internal object Value;

            public override string ToString() => Value.ToString();
        }

        public static implicit operator Object(bool value) => new BoxedValue { Value = value };

        public static implicit operator Object(string value) => new BoxedValue { Value = value };

        public static explicit operator bool(Object value) => (bool)((BoxedValue)value).Value;
    }
}
