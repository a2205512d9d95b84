// Stand-in for Java's Exception as Xamarin binds it: a .NET exception.
namespace Java.Lang
{
    public partial class Exception : System.Exception
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }
}
