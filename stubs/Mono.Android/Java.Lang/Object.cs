// Stand-in for Java's java.lang.Object as Xamarin binds it: a plain disposable .NET object.
using System;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
