// Stand-in for Java's File: a path on the real file system.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            // The path is kept as given, unlike Java, which normalizes its separators.
            Path = pathname;
        }

        public File(string parent, string child)
        {
            Path = parent == null ? child : System.IO.Path.Combine(parent, child);
        }

        public File(File parent, string child) : this(parent?.Path, child)
        {
        }

        public string Path { get; }

        public bool Mkdir()
        {
            if (System.IO.Directory.Exists(Path) || System.IO.File.Exists(Path))
                return false;
            var parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
            if (!System.IO.Directory.Exists(parent))
                return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
