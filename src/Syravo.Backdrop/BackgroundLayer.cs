/*
 * Fills the whole canvas with one colour chosen by the string in BackgroundCommand. "0" gives a
 * random colour, "-2" black, "-3" white, and any other number is a 1-based index into the palette
 * given to the constructor.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class BackgroundLayer
    {
        private readonly SKCanvas _canvas;
        private readonly int _width;
        private readonly int _height;
        private readonly SKColor[] _colors;

        public string BackgroundCommand { get; set; }

        public BackgroundLayer(SKCanvas canvas, int width, int height, SKColor[] colors)
        {
            _canvas = canvas;
            _width = width;
            _height = height;
            _colors = colors;
        }

        public void Draw()
        {
            using (var paint = new SKPaint { Color = ParseColor(BackgroundCommand) })
            {
                _canvas.DrawRect(0, 0, _width, _height, paint);
            }
        }

        private SKColor ParseColor(string colorCommand)
        {
            switch (colorCommand)
            {
                case "0":
                    return ColorCreator.CreateColor();
                case "-2":
                    return SKColors.Black;
                case "-3":
                    return SKColors.White;
                default:
                    // For example "1" picks _colors[0]. A string that is not a number makes
                    // int.Parse throw, and a number outside 1 to the palette length throws an
                    // index error.
                    return _colors[int.Parse(colorCommand) - 1];
            }
        }
    }
}
