// Stand-in for Android's framework resources (android.R): the ids and attributes the project names.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int Content = 0x01020002;
        }

        public sealed partial class Attribute
        {
            public const int ActionBarSize = 0x010102eb;
        }
    }
}
