// Stand-in for Java's URL: opens a plain HTTP connection.
namespace Java.Net
{
    public sealed partial class URL : Java.Lang.Object
    {
        private readonly string _spec;

        public URL(string spec)
        {
            _spec = spec;
        }

        public URLConnection OpenConnection()
        {
            return new URLConnection(_spec);
        }
    }
}
