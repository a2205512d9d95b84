/*
 * Draws short diagonal white strokes scattered over a grid that covers the canvas, with each cell
 * stroked about one time in five. Size sets the grid step, Thickness the stroke width and Alpha
 * the opacity, and IsReverse mirrors the slant. The paint made in Draw is held in a field until
 * Dispose.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class Rain : IDisposable
    {
        private SKCanvas _canvas;
        private float _canvasWidth;
        private float _canvasHeight;
        private SKPaint _rainPaint;

        public Rain(SKCanvas canvas, float canvasWidth, float canvasHeight)
        {
            _canvas = canvas;
            _canvasHeight = canvasHeight;
            _canvasWidth = canvasWidth;
        }

        public bool IsReverse { get; set; }
        public float Size { get; set; } = 50f;
        public float Thickness { get; set; } = 5f;
        public byte Alpha { get; set; } = 50;

        public void Draw()
        {
            // Cells are 0.6 × Size wide and Size tall, so the default Size of 50 gives 30 × 50
            // cells.
            float stepX = Size * 0.6f;
            float stepY = Size;

            _rainPaint = new SKPaint
            {
                Color = new SKColor(255, 255, 255).WithAlpha(Alpha),
                IsStroke = true,
                StrokeWidth = Thickness,
                StrokeCap = SKStrokeCap.Round
            };

            bool drawing = true;
            float x = 0f;
            float y = 0f;

            while (drawing)
            {
                // RandFloat returns a value in [0,1), so this branch runs for roughly 20% of
                // cells.
                if (RandomValues.RandFloat() > 0.8f)
                {
                    // The normal slant runs from top-left to bottom-right of the cell; the reverse
                    // slant runs from top-right to bottom-left.
                    if (!IsReverse)
                        _canvas.DrawLine(x, y, stepX + x, stepY + y, _rainPaint);
                    else
                        _canvas.DrawLine(x + stepX, y, x, stepY + y, _rainPaint);
                }

                // The row wraps only after x has passed the width, so the last stroke in a row can
                // start beyond the right edge. Because the increment below runs after the reset,
                // rows after the first begin at stepX instead of 0.
                if (x > _canvasWidth)
                {
                    y += stepY;
                    x = 0f;
                }

                // Checked after the wrap, so rows keep being drawn until one starts past the
                // bottom edge.
                if (y > _canvasHeight)
                    drawing = false;

                x += stepX;
            }
        }

        public void Dispose()
        {
            _rainPaint?.Dispose();
        }
    }
}
