/*
 * Renders one wallpaper layer onto a caller-supplied SkiaSharp canvas from the LayerOptions parsed
 * for that layer. Draw applies any width and height overrides, places the layer box inside the
 * full canvas by its alignment, and scales from the layer's original design size to its target
 * size. It then runs every draw command in order. Each command's color string goes through
 * ParseColor, which can rebuild the analogous, monochromatic or tetradic temporary lists that
 * later commands index into, so command order matters. Save and Restore around the work keep this
 * layer's translate and scale from carrying over to the next layer drawn on the same canvas.
 */
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace Syravo.Backdrop
{
    /// <summary>
    /// Owns the SKPaint and SKPath created in Draw; the canvas belongs to the caller and is not
    /// disposed here.
    /// </summary>
    public class DrawLayer : CreatorExtensions, IDisposable
    {
        /// <summary>
        /// Use this method to set the layer canvas alignment.
        /// </summary>
        public void CanvasAlignment()
        {
            float h = 0;
            float w = 0;
            // 0 == up, 1 == center, 2 == down.

            switch (_options.VerticalAlignment)
            {
                case 0:
                    h = 0;
                    break;
                // Centers the box: with a canvas 1000 high and a layer Height of 400, h = 500 -
                // 200 = 300; case 2 would give 1000 - 400 = 600.
                case 1:
                    h = _height / 2f - _options.Height / 2f;
                    break;
                case 2:
                    h = _height - _options.Height;
                    break;
                default:
                    // Alignment values other than 0, 1 or 2 stop the draw here, before anything is
                    // painted.
                    throw new IndexOutOfRangeException();
            }

            switch (_options.HorizontalAlignment)
            {
                case 0:
                    w = 0;
                    break;
                case 1:
                    w = _width / 2f - _options.Width / 2f;
                    break;
                case 2:
                    w = _width - _options.Width;
                    break;
                default:
                    throw new IndexOutOfRangeException();
            }
            // Overwrites the start position read from the layer text, so the parsed value is only
            // kept until the first Draw.
            _options.StartPosition = new SKPoint(w, h);
        }

        public void Dispose()
        {
            // Null-conditional because the paint and path exist only after Draw has run.
            _path?.Dispose();
            _paint?.Dispose();
        }

        public void Draw()
        {
            // Must run first: the scale factors and the alignment below both read the final Width
            // and Height.
            CheckHeightAndWidthCommnds();
            _canvas.Save();
            // Maps design units to target units; for example, OrginialWidth 200 and Width 500 give
            // scaleX 2.5. An OrginialWidth of 0 makes the factor infinite.
            float scaleX = (1f / _options.OrginialWidth) * _options.Width;
            float scaleY = (1f / _options.OrginialHeight) * _options.Height;
            CanvasAlignment();
            _canvas.Translate(_options.StartPosition.X, _options.StartPosition.Y);
            _paint = new SKPaint() { IsAntialias = true };
            _path = new SKPath();
            // The guide is drawn after the translate but before the scale, so its outline is in
            // target-size units and its 5-pixel stroke is not stretched.
            if (_options.ShowGuide)
            {
                _paint.IsStroke = true;
                _paint.StrokeWidth = 5;
                _path.MoveTo(0, 0);
                _path.LineTo(_options.Width, 0);
                _path.LineTo(_options.Width, _options.Height);
                _path.LineTo(0, _options.Height);
                _path.Close();
                _paint.Color = SKColors.Black;
                _canvas.DrawPath(_path, _paint);
                // Switch back to fill so the draw commands fill their shapes, and clear the
                // outline so later shape commands that reuse _path do not start with it.
                _paint.IsStroke = false;
                _paint.StrokeWidth = 5;
                _path.Reset();
            }
            // From here on, draw-command coordinates are in the layer's original design size.
            _canvas.Scale(scaleX, scaleY);


            StartDrawing();


            _canvas.Restore();
        }

        /// <summary>
        /// If user passes commands to overwrite calulted width and height they are used instead.
        /// </summary>
        private void CheckHeightAndWidthCommnds()
        {
            // Both overrides multiply the full canvas width, not its height: with a canvas 1080
            // wide, HeightCommand "0.5" sets Height to 540. Parsing uses the invariant culture, so
            // the decimal separator is always a dot, and text that is not a number throws
            // FormatException.
            float w = SizeLetterParse("W");
            if (!String.IsNullOrEmpty(_options.HeightCommand))
            {
                float height = w * float.Parse(_options.HeightCommand, CultureInfo.InvariantCulture);
                _options.Height = height;
            }
            if (!String.IsNullOrEmpty(_options.WidthCommand))
            {
                float width = w * float.Parse(_options.WidthCommand, CultureInfo.InvariantCulture);
                _options.Width = width;
            }
        }
        /// <summary>
        /// These three lists are replaced by each "F" color command and read by later index
        /// commands; an index command before any matching "F" command finds the list null.
        /// </summary>
        public List<SKColor> AnalogousTemporaryColorStore { get; set; }
        public List<SKColor> MonochromaticTemporaryColorStore { get; set; }
        public List<SKColor> TetradicTemporaryColorStore { get; set; }


        /// <summary>
        /// Ex 1 2 3 etc are color commands that draw main generated colors boxed in order.
        /// Like A6,0,3
        /// </summary>
        /// <param name="colorCommand"></param>
        /// <returns></returns>
        private SKColor ParseColor(string colorCommand)
        {
            // Default SKColor, transparent black, is what a comma command with an unknown scheme
            // letter returns.
            SKColor color = new SKColor();

            if (colorCommand != null)
            {
                switch (colorCommand)
                {
                    // "0" draws a new random color on every call, while "0f" returns the color
                    // fixed once per layer instance; "1" to "4" need MainColors to have at least
                    // four entries.
                    case "0":
                        return ColorCreator.CreateColor();
                    case "0f":
                        return this.fixedRandomColor;
                    case "1":
                        return MainColors[0];
                    case "2":
                        return MainColors[1];
                    case "3":
                        return MainColors[2];
                    case "4":
                        return MainColors[3];
                    case "-2":
                        return SKColors.Black;
                    case "-3":
                        return SKColors.White;
                }
            }
            // Comma form: field 1 is the scheme letter A, M, T or C; for A, M and T field 2 is "F"
            // to generate or anything else to read, and field 3 is an index. A null command skips
            // the switch above and fails at this Split.
            string[] colorInfo = colorCommand.Split(',');
            switch (colorInfo[1])
            {
                case "A":
                    if (colorInfo[2] == "F")
                    {
                        // With "F", field 5 is resolved by a recursive ParseColor call; because
                        // the whole command was already split on commas, it can only be a
                        // comma-free code such as "1" or "-2".
                        int indexA = int.Parse(colorInfo[3]);
                        AnalogousTemporaryColorStoreCreate(PalatteGenarator.Analogus(ParseColor(colorInfo[5]), indexA, int.Parse(colorInfo[4])));
                        return AnalogousTemporaryColorStore[0];
                    }
                    // Without "F", field 3 indexes straight into the list built by an earlier "F"
                    // command.
                    color = AnalogousTemporaryColorStore[int.Parse(colorInfo[3])];
                    break;
                case "M":
                    {
                        if (colorInfo[2] == "F")
                        {
                            int indexM = int.Parse(colorInfo[3]);
                            MonochromaticTemporaryColorStoreCreate(PalatteGenarator.Monochromatic(ParseColor(colorInfo[5]), indexM, int.Parse(colorInfo[4])));
                            // Unlike the analogous and tetradic branches, which return element 0,
                            // this index is 1-based: field 3 of "3" returns the third generated
                            // color, and "0" throws.
                            return MonochromaticTemporaryColorStore[indexM - 1];
                        }

                        color = MonochromaticTemporaryColorStore[int.Parse(colorInfo[3])];
                        break;
                    }
                case "T":
                    if (colorInfo[2] == "F")
                    {
                        int index = int.Parse(colorInfo[3]);
                        TetradicTemporaryColorStoreCreate(PalatteGenarator.Tetradic(ParseColor(colorInfo[5])));
                        return TetradicTemporaryColorStore[0];
                    }
                    color = TetradicTemporaryColorStore[int.Parse(colorInfo[3])];
                    break;
                case "C":
                    // Field 2 is color text handed to SKColor.Parse, which throws on text it
                    // cannot read.
                    color = SKColor.Parse(colorInfo[2]);
                    break;
                default:
                    break;
            }
            return color;
        }

        /// <summary>
        /// Any letter other than "W" returns the canvas height.
        /// </summary>
        private float SizeLetterParse(string letter)
        {
            if (letter == "W")
                return _width;
            else
                return _height;
        }

        /// <summary>
        /// Stores references only; nothing is drawn until Draw is called.
        /// </summary>
        public DrawLayer(SKCanvas canvas, float width, float height, LayerOptions options, SKColor[] mainColors)
        {
            _canvas = canvas;
            _options = options;
            _width = width;
            _height = height;
            MainColors = mainColors;

        }


        /// <summary>
        /// ShapeType is set to use of path, polygon or rectangle methods.
        /// 
        /// Redraw has boolean settings for redraw, color for the temporary redraw drawing,
        /// opactity parameter to set the redraw drawing opacity, and shapetype to determine its drawing.
        /// </summary>
        private void StartDrawing()
        {
            var sw = Stopwatch.StartNew();
            foreach (DrawCommand drawCommand in _options.DrawCommands)
            {
                // Commands run in file order, and later commands paint over earlier ones.
                DrawHelper(drawCommand.ShapeType, drawCommand.Data, drawCommand.Color, drawCommand.Opacity);
                // A redraw paints the same shape a second time, on top, with its own color and
                // opacity.
                if (drawCommand.ReDraw != null)
                {
                    DrawHelper(drawCommand.ShapeType, drawCommand.Data, drawCommand.ReDraw.Color, drawCommand.ReDraw.Opacity);
                }
            }

            long stopTime = sw.ElapsedMilliseconds;
        }

        private void DrawHelper(ShapeType type, string data, string color, float opacity)
        {
            byte alpha = Util.ConvertFloatToAlpha(opacity);
            // The color is resolved before the shape switch, so an "F" command rebuilds its
            // temporary list even when the shape type matches no case.
            _paint.Color = ParseColor(color).WithAlpha(alpha);

            switch (type)
            {
                case ShapeType.Path:
                    UpdatePath(data);
                    break;
                case ShapeType.Polygon:
                    UpdatePolygon(data);
                    break;
                case ShapeType.Rect:
                    UpdateRect(data);
                    break;
                case ShapeType.Circle:
                    UpdateCircle(data);
                    break;
                // Unmatched shape types draw nothing; only the paint color has changed.
                default:
                    break;
            }
        }




        /// <summary>
        /// Each create discards the previous list, so indices always refer to the most recent "F"
        /// command of that scheme.
        /// </summary>
        private void AnalogousTemporaryColorStoreCreate(SKColor[] colors)
        {
            AnalogousTemporaryColorStore = new List<SKColor>();
            AnalogousTemporaryColorStore.AddRange(colors);
        }
        private void MonochromaticTemporaryColorStoreCreate(SKColor[] colors)
        {
            MonochromaticTemporaryColorStore = new List<SKColor>();
            MonochromaticTemporaryColorStore.AddRange(colors);
        }
        private void TetradicTemporaryColorStoreCreate(SKColor[] colors)
        {
            TetradicTemporaryColorStore = new List<SKColor>();
            TetradicTemporaryColorStore.AddRange(colors);
        }


        private void UpdatePath(string data)
        {
            // Replaces the shared _path; polygon, rect and circle commands that follow work on
            // this new path object.
            _path?.Dispose();
            _path = SKPath.ParseSvgPathData(data);
            _canvas.DrawPath(_path, _paint);
        }

        /// <summary>
        /// Redraws whatever _path currently holds with the current paint.
        /// </summary>
        private void UpdatePath()
        {
            _canvas.DrawPath(_path, _paint);
        }

        private void UpdatePolygon(string data)
        {
            // Builds into the shared _path rather than a fresh one, so the path's state depends on
            // the commands before it.
            _path.CreatePolygon(data);
            _canvas.DrawPath(_path, _paint);
        }

        private void UpdateRect(string data)
        {
            _path.CreateRect(data);
            _canvas.DrawPath(_path, _paint);
        }
        private void UpdateCircle(string data)
        {
            _path.CreateCircle(data);
            _canvas.DrawPath(_path, _paint);
        }
        public SKColor[] MainColors;

        /// <summary>
        /// Full canvas size, used for alignment and for the width-based size overrides.
        /// </summary>
        private readonly float _height;
        private readonly float _width;

        private SKCanvas _canvas;
        private LayerOptions _options;
        private SKPaint _paint;
        private SKPath _path;

        /// <summary>
        /// Picked once when the layer is created, so every "0f" command in the layer shares it.
        /// </summary>
        SKColor fixedRandomColor = ColorCreator.CreateColor();

    }
}
