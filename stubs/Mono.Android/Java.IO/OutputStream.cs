// Stand-in for Java's OutputStream: writes to a .NET stream.
namespace Java.IO
{
    public abstract partial class OutputStream : Java.Lang.Object
    {
        internal System.IO.Stream BaseStream;

        public virtual void Write(byte[] buffer)
        {
            // A null buffer throws ArgumentNullException, not Java's NullPointerException.
            BaseStream.Write(buffer, 0, buffer.Length);
        }

        public virtual void Write(byte[] buffer, int offset, int count)
        {
            BaseStream.Write(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            BaseStream?.Dispose();
        }
    }
}
