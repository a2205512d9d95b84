// Stand-in for Android's TypedArray (History's part): a reference attribute ("@id/x", "@dimen/y"...) as its resource id.
namespace Android.Content.Res
{
    public partial class TypedArray
    {
        public int GetResourceId(int index, int defValue)
        {
            if (_values[index] == null)
                return defValue;
            var parts = _values[index].Substring(1).Split('/');
            return _resources.Table.Number(parts[0].TrimStart('+'), parts[1]);
        }
    }
}
