/*
 * Parses the wallpaper text format into a background color, per-layer options and an optional
 * color list. The text is split on semicolons. The first part holds the background color and,
 * after a pipe, comma-separated colors; each later part is one layer. A layer is split on pipes
 * into draw commands followed by one final settings part. Each of those is split on closing
 * brackets into fields, and numbers are read with the invariant culture.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace Syravo.Backdrop
{
    public class SgfConverter
    {
        public (string, LayerOptions[], string[]) Deserizlize(string content)
        {
            string[] layers = content.Split(';');

            // Every part after the first must be a complete layer; a trailing semicolon leaves an
            // empty part that fails in ParseLayer.
            LayerOptions[] layerOptions = new LayerOptions[layers.Length - 1];
            string[] firstLine = layers[0].Split('|');
            string backgroundColor = firstLine[0];
            string[] cleanedColors = null;
            // Without a pipe in the first part the color list is returned as null.
            if (firstLine.Length > 1)
            {
                cleanedColors = firstLine[1].Split(',');
            }

            for (int i = 1; i < layers.Length; i++)
            {
                layerOptions[i - 1] = ParseLayer(layers[i]);
            }

            // de uitkomsten samenvoegen.
            return (backgroundColor, layerOptions, cleanedColors);
        }

        private static LayerOptions ParseLayer(string content)
        {
            long drawTime = 0;
            Stopwatch drawer = new Stopwatch();
            Stopwatch interpreter = new Stopwatch();
            drawer.Start();
            interpreter.Start();
            drawTime += interpreter.ElapsedMilliseconds;


            string[] commands = content.Split('|');

            // The last pipe segment holds the layer settings, so there is one draw command fewer
            // than segments.
            DrawCommand[] drawCommands = new DrawCommand[commands.Length - 1];


            for (int i = 0; i < commands.Length - 1; i++)
            {
                // Fields: color, shape data, ShapeType member name, opacity, then an optional
                // redraw color and redraw opacity; a fifth field therefore requires a sixth.
                string[] commandParts = commands[i].Split(']');
                DrawCommand drawCommand = new DrawCommand();
                // Only Windows line breaks are stripped, and only from the color field.
                string color = commandParts[0].Replace("\r\n", string.Empty);

                drawCommand.Color = color;
                drawCommand.Data = commandParts[1];
                // Enum.Parse is case-sensitive here, so the name must match a ShapeType member
                // exactly.
                drawCommand.ShapeType = (ShapeType)Enum.Parse(typeof(ShapeType), commandParts[2]);
                drawCommand.Opacity = float.Parse(commandParts[3], CultureInfo.InvariantCulture);
                if (commandParts.Length > 4)
                {
                    drawCommand.ReDraw = new ReDraw(true, commandParts[4], float.Parse(commandParts[5], CultureInfo.InvariantCulture));
                }

                drawCommands[i] = drawCommand;
            };
            // Settings fields: base scale command, width command, height command, original width,
            // original height, "x,y" start point, horizontal and vertical alignment. For example,
            // "]]]1920]1080]0,0]1]1" gives empty override commands, a 1920 by 1080 design size and
            // centering on both axes.
            var layerSettings = commands[commands.Length - 1].Replace("\r\n", string.Empty).Split(']');
            var startValues = layerSettings[5].Split(',');

            float originalWidth = float.Parse(layerSettings[3], CultureInfo.InvariantCulture);
            float originalHeight = float.Parse(layerSettings[4], CultureInfo.InvariantCulture);
            SkiaSharp.SKPoint startPosition = new SkiaSharp.SKPoint(float.Parse(startValues[0], CultureInfo.InvariantCulture), float.Parse(startValues[1], CultureInfo.InvariantCulture));
            // The cast does not check the range; a value such as 5 is stored and only throws later
            // in DrawLayer.CanvasAlignment.
            LayerOptions.Alignment alignX = (LayerOptions.Alignment)int.Parse(layerSettings[6]);
            LayerOptions.Alignment alignY = (LayerOptions.Alignment)int.Parse(layerSettings[7]);
            // Width and Height stay at 0 here; DrawLayer replaces them only when the width or
            // height command is non-empty.
            LayerOptions layerOptions = new LayerOptions
            {
                BaseScaleCommand = layerSettings[0],
                WidthCommand = layerSettings[1],
                HeightCommand = layerSettings[2],
                OrginialWidth = originalWidth,
                OrginialHeight = originalHeight,
                StartPosition = startPosition,
                DrawCommands = drawCommands,
                HorizontalAlignment = (int)alignX,
                VerticalAlignment = (int)alignY

            };

            var timeDrawer = drawer.ElapsedMilliseconds;
            var ratio = (float)drawTime /timeDrawer;
            return layerOptions;
        }
    }
}
