// Stand-in for Java's IllegalStateException.
namespace Java.Lang
{
    public partial class IllegalStateException : System.InvalidOperationException
    {
        /// <summary>
        /// Derives from InvalidOperationException here, unlike Mono.Android's, which derives from
        /// Java.Lang.RuntimeException.
        /// </summary>
        public IllegalStateException(string message) : base(message)
        {
        }
    }
}
