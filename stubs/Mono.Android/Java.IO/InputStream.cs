// Stand-in for Java's InputStream: reads a .NET stream; Read returns -1 at the end, as Java does.
namespace Java.IO
{
    public abstract partial class InputStream : Java.Lang.Object
    {
        internal System.IO.Stream BaseStream;

        public virtual int Read(byte[] b)
        {
            int n = BaseStream.Read(b, 0, b.Length);
            return n == 0 && b.Length > 0 ? -1 : n;
        }

        protected override void Dispose(bool disposing)
        {
            BaseStream?.Dispose();
        }
    }
}
