/*
 * One layer's parsed settings: its draw commands, original design size, target size, size override
 * commands, position and alignment. SgfConverter fills it, and DrawLayer reads it and rewrites
 * Width, Height and StartPosition while drawing.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class LayerOptions
    {
        /// <summary>
        /// Used only to cast parsed integers; the alignment properties themselves are plain ints.
        /// </summary>
        public enum Alignment
        {
            Start = 0,
            Center = 1,
            End = 2,
        }

        public DrawCommand[] DrawCommands { get; set; }
        public float Height { get; set; }
        public string HeightCommand { get; set; }
        public float OrginialHeight { get; set; }
        public float OrginialWidth { get; set; }
        public SKPoint StartPosition { get; set; }
        /// <summary>
        /// 0 == left, 1 == center, 2 == right
        /// </summary>
        public int HorizontalAlignment { get; set; }
        /// <summary>
        /// 0 == up, 1 == center, 2 == down.
        /// </summary>
        public int VerticalAlignment { get; set; }
        public float Width { get; set; }
        public string WidthCommand { get; set; }
        public string BaseScaleCommand { get; set; }
        /// <summary>
        /// Copied from the static DrawLayerHelper.ShowGuides when each instance is created; later
        /// changes to that static do not affect existing options.
        /// </summary>
        public bool ShowGuide { get; set; } = Syravo.Backdrop.DrawLayerHelper.ShowGuides;
    }
}
