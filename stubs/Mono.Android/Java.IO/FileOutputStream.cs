// Stand-in for Java's FileOutputStream: a file created (or emptied) for writing.
namespace Java.IO
{
    public partial class FileOutputStream : OutputStream
    {
        public FileOutputStream(File file)
        {
            BaseStream = System.IO.File.Create(file.Path);
        }
    }
}
