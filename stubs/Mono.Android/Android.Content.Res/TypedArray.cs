// Stand-in for Android's TypedArray: the values a view's XML gives for the attributes of a styleable.
using Android.Util;

namespace Android.Content.Res
{
    public partial class TypedArray : Java.Lang.Object
    {
        private readonly Resources _resources;
        private readonly string[] _values;
        private readonly string[] _names;

        internal TypedArray(Resources resources, IAttributeSet set, string[] names)
        {
            _resources = resources;
            _names = names;
            _values = new string[names.Length];
            for (int i = 0; set != null && i < set.AttributeCount; i++)
            {
                int index = System.Array.IndexOf(names, set.GetAttributeName(i));
                if (index >= 0)
                    _values[index] = set.GetAttributeValue(i);
            }
        }

        public int GetInt(int index, int defValue)
        {
            return _values[index] == null ? defValue : _resources.Table.AttrEnum(_names[index], _values[index]);
        }

        public float GetDimension(int index, float defValue)
        {
            return _values[index] == null ? defValue : _resources.Table.Dimension(_values[index], _resources.DisplayMetrics);
        }

        /// <summary>
        /// Does nothing, unlike Android, which returns the array to a pool and throws on any later
        /// use.
        /// </summary>
        public void Recycle()
        {
        }
    }
}
