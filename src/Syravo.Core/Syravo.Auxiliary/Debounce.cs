using System;

namespace Syravo.Auxiliary
{
    /// <summary>
    /// HomeActivity keeps one and stops and disposes it on each user interaction; no line starts one.
    /// </summary>
    public class Debounce : IDisposable
    {
        public void Stop()
        {
        }

        public void Dispose()
        {
        }
    }
}
