// Stand-in for Java's Reader: text read from a .NET TextReader.
namespace Java.IO
{
    public abstract partial class Reader : Java.Lang.Object
    {
        internal System.IO.TextReader TextReader;

        public virtual void Close()
        {
            TextReader?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            TextReader?.Dispose();
        }
    }
}
