// Stand-in for Java's BufferedReader: ReadLine returns null at the end.
namespace Java.IO
{
    public partial class BufferedReader : Reader
    {
        public BufferedReader(Reader reader)
        {
            TextReader = reader.TextReader;
        }

        public virtual string ReadLine()
        {
            return TextReader.ReadLine();
        }
    }
}
