// Stand-in for Android's Bundle: a key/value map (saved state, intent extras, fragment arguments, activity options).
using System.Collections.Generic;

namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void PutInt(string key, int value)
        {
            Values[key] = value;
        }

        public int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        }
    }
}
