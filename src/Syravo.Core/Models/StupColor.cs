/*
 * Pairs an Android color with a string key.
 */
using Android.Graphics;

namespace Syravo.Core.Models
{
    public class StupColor
    {
        public Color Color { get; set; }
        public string Key { get; set; }

    }
}
