// Stand-in for Android's AssetManager: the app assemblies' embedded "Assets/<file>".
using System.IO;

namespace Android.Content.Res
{
    public sealed partial class AssetManager : Java.Lang.Object
    {
        private readonly ResourceTable _table;

        internal AssetManager(ResourceTable table)
        {
            _table = table;
        }

        public Stream Open(string fileName)
        {
            return _table.Asset(fileName);
        }
    }
}
