// Stand-in for Java's InputStreamReader (Xamarin's overload over a .NET stream).
namespace Java.IO
{
    public partial class InputStreamReader : Reader
    {
        public InputStreamReader(System.IO.Stream stream)
        {
            TextReader = new System.IO.StreamReader(stream);
        }
    }
}
