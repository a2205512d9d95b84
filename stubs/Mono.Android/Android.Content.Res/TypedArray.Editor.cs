// Stand-in for Android's TypedArray (the Editor's part): a string attribute.
namespace Android.Content.Res
{
    public partial class TypedArray
    {
        public string GetString(int index)
        {
            return _values[index] == null ? null : _resources.Table.Text(_values[index]);
        }
    }
}
