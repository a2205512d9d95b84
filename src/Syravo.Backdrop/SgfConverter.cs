using System;
using System.Diagnostics;
using System.Globalization;

namespace Syravo.Backdrop
{
    public class SgfConverter
    {
        public (string, LayerOptions[], string[]) Deserizlize(string content)
        {
            string[] split12 = content.Split(';');

            LayerOptions[] layerOptions = new LayerOptions[split12.Length - 1];
            string[] firstLine = split12[0].Split('|');
            string backgroundColor = firstLine[0];
            string[] cleanedColors = null;
            if (firstLine.Length > 1)
            {
                cleanedColors = firstLine[1].Split(',');
            }

            for (int i = 1; i < split12.Length; i++)
            {
                layerOptions[i - 1] = FindSingle(split12[i]);
            }

            // de uitkomsten samenvoegen.
            return (backgroundColor, layerOptions, cleanedColors);
        }

        private static LayerOptions FindSingle(string content)
        {
            long drawTime = 0;
            Stopwatch drawer = new Stopwatch();
            Stopwatch interpreter = new Stopwatch();
            drawer.Start();
            interpreter.Start();
            drawTime += interpreter.ElapsedMilliseconds;


            string[] split7 = content.Split('|');

            DrawCommand[] drawCommands = new DrawCommand[split7.Length - 1];


            string str1 = split7[0];
            for (int i = 0; i < split7.Length - 1; i++)
            {
                string[] strings = split7[i].Split(']');
                DrawCommand dm = new DrawCommand();
                string color = strings[0].Replace("\r\n", string.Empty);

                dm.Color = color;
                dm.Data = strings[1];
                dm.ShapeType = (ShapeType)Enum.Parse(typeof(ShapeType), strings[2]);
                dm.Opacity = float.Parse(strings[3], CultureInfo.InvariantCulture);
                if (strings.Length > 4)
                {
                    dm.ReDraw = new ReDraw(true, strings[4], float.Parse(strings[5], CultureInfo.InvariantCulture));
                }

                drawCommands[i] = dm;
            };
            var Fan = split7[split7.Length - 1].Replace("\r\n", string.Empty).Split(']');
            var q = Fan[5].Split(',');

            float _originalWidth = float.Parse(Fan[3], CultureInfo.InvariantCulture);
            float _originalHeight = float.Parse(Fan[4], CultureInfo.InvariantCulture);
            SkiaSharp.SKPoint startPosition = new SkiaSharp.SKPoint(float.Parse(q[0], CultureInfo.InvariantCulture), float.Parse(q[1], CultureInfo.InvariantCulture));
            LayerOptions.Alignment alignX = (LayerOptions.Alignment)int.Parse(Fan[6]);
            LayerOptions.Alignment alignY = (LayerOptions.Alignment)int.Parse(Fan[7]);
            LayerOptions lo = new LayerOptions
            {
                BaseScaleCommand = Fan[0],
                WidthCommand = Fan[1],
                HeightCommand = Fan[2],
                OrginialWidth = _originalWidth,
                OrginialHeight = _originalHeight,
                StartPosition = startPosition,
                DrawCommands = drawCommands,
                HorizontalAlignment = (int)alignX,
                VerticalAlignment = (int)alignY

            };

            var timeDrawer = drawer.ElapsedMilliseconds;
            var ratio = (float)drawTime /timeDrawer;
            return lo;
        }
    }
}
