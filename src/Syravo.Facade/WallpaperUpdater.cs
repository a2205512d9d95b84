/*
 * Holds one callback given at construction; Publish runs it and does nothing when it is null.
 */
using Android.Content;
using Syravo.Core;
using System;
namespace Syravo.Facade
{
    public class WallpaperUpdater
    {
        private readonly Action _action;

        public WallpaperUpdater(Action action)
        {
            _action = action;
        }

        public void Publish()
        {
            _action?.Invoke();
        }
    }
}
