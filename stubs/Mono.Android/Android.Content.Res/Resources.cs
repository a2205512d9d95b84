// Stand-in for Android's Resources: values XML (strings, dimens...) of the installed app, by id.
using System;
using Android.Util;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        internal readonly ResourceTable Table;

        internal Resources(ResourceTable table)
        {
            Table = table;
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return Table.Identifier(name, defType, defPackage);
        }

        public float GetDimension(int id)
        {
            return Table.Dimension(Table.Value("dimen", id).Value, DisplayMetrics);
        }

        public int GetDimensionPixelSize(int id)
        {
            float f = GetDimension(id);
            // Negative sizes round differently here than in Android, which rounds them away from
            // zero and gives -1 rather than 1 for a small negative size; here -1.2 gives 1.
            int res = (int)(f + 0.5f);
            return res != 0 || f == 0 ? res : 1;
        }

        public string GetString(int id)
        {
            return Table.Text(Table.Value("string", id).Value);
        }

        public partial class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }
    }
}
