// Stand-in for Java's FileInputStream: a file opened for reading.
namespace Java.IO
{
    public partial class FileInputStream : InputStream
    {
        public FileInputStream(File file)
        {
            BaseStream = System.IO.File.OpenRead(file.Path);
        }
    }
}
