/*
 * Holds four integer edges of a view, with a flag marking them as set.
 */
namespace Syravo.Core
{
    public class ViewBounds
    {
        public bool Initialized = false;
        public int Top { get; set; }
        public int Bottom { get; set; }

        public int Left { get; set; }
        public int Right { get; set; }
    }
}
