/*
 * Plain data holders that describe one shape to draw (colour string, opacity, shape data, style,
 * type, stroke width and an optional ReDraw setting), plus a global flag for guides.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    /// <summary>
    /// All three values are fixed at construction.
    /// </summary>
    public class ReDraw
    {
        public ReDraw(bool enabled, string color, float opacity)
        {
            Enabled = enabled;
            Color = color;
            Opacity = opacity;
        }
        public bool Enabled { get; }
        public string Color { get; }
        public float Opacity { get; }
    }

    public class DrawCommand
    {
        /// <summary>
        /// Starts fully opaque unless a value is set.
        /// </summary>
        public float Opacity { get; set; } = 1f;
        public string Color { get; set; }
        public string Data { get; set; }
        public SKPaintStyle PaintStyle { get; set; }
        public ShapeType ShapeType { get; set; }
        public float StokeWidth { get; set; }

        public ReDraw ReDraw { get; set; }
    }

    public static class DrawLayerHelper
    {
	    /// <summary>
	    /// A mutable static field, so every caller reads and writes the same setting.
	    /// </summary>
	    public static bool ShowGuides = false;
    }
}
