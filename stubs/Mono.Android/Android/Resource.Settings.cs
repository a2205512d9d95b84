// Stand-in for Android's framework resources (android.R), the settings part: the theme attributes the
// settings pages ask for their background.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Attribute
        {
            public const int ColorBackground = 0x01010031;
            public const int WindowBackground = 0x01010054;
        }
    }
}
