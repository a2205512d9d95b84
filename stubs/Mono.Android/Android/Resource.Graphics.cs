// Stand-in for Android's framework resources (android.R), the graphics part: interpolators, and the
// system bar ids that transitions exclude.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int StatusBarBackground = 0x01020030;
            public const int NavigationBarBackground = 0x01020031;
        }

        public sealed partial class Interpolator
        {
            public const int DecelerateQuad = 0x010c0001;
            public const int FastOutSlowIn = 0x010c000d;
            public const int LinearOutSlowIn = 0x010c000e;
            public const int FastOutLinearIn = 0x010c000f;
        }
    }
}
