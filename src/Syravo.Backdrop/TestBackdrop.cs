/*
 * Holds two renderers, but the constructor runs only Create, which packs randomly placed,
 * non-overlapping circle outlines over a PaintOne background. CreateNormal draws a fixed city
 * asset through the same deserialize-then-layer path as the scenery creators. Along the way it
 * logs elapsed milliseconds for reading, conversion and drawing. Both encode the snapshot for
 * SaveWallpaper, and Circle records each placed circle so later ones can be tested against it.
 */
using Android.App;
using Java.Lang;
using SkiaSharp;
using Syravo.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using static Syravo.Core.AppConstants;

namespace Syravo.Backdrop
{
	public class TestBackdrop : WallpaperCreator, IWallpaperCreator
	{
		public TestBackdrop(WallpaperOptions options) : base(options)
		{
			ContructPaints();
			Create();
		}

		public void CreateNormal()
		{
			using (var surface = SKSurface.Create(SurfaceInfo))
			{
				var canvas = surface.Canvas;
				canvas.Clear(SKColors.White);

				var colors = new[] { PaintOne.Color, PaintTwo.Color, PaintThree.Color, PaintFour.Color };

				// The stopwatch restarts after each log, so every figure covers one stage; the
				// last covers the background and all layers.
				var stopWatch = new Stopwatch();
				Android.Util.Log.Debug("Perf Wallpaper", "starting");
				stopWatch.Start();

				var assets = Android.App.Application.Context.Assets;
				var content = "";
				var sgfFileName = "city/other/city_others_7.txt";
				using (var sr = new StreamReader(assets.Open(sgfFileName)))
					content = sr.ReadToEnd();
				Android.Util.Log.Debug("Perf Wallpaper", $"Tot Time for reading {stopWatch.ElapsedMilliseconds}");
				stopWatch.Restart();

				var (backgroundCommand, layerOptions, unusedColors) = new SgfConverter().Deserizlize(content);
				Android.Util.Log.Debug("Perf Wallpaper", $"Tot Time for Conversion {stopWatch.ElapsedMilliseconds}");
				stopWatch.Restart();
				var background = new BackgroundLayer(canvas, Width, Height, colors)
				{
					BackgroundCommand = backgroundCommand
				};
				background.Draw();

				foreach (var option in layerOptions)
				{
					using (var drawLayer = new DrawLayer(canvas, Width, Height, option, colors))
					{
						drawLayer.Draw();
					}
				}

				Android.Util.Log.Debug("Perf Wallpaper", $"Tot Time for creating { stopWatch.ElapsedMilliseconds}");


				if (unusedColors != null)
				{
					SetUnusedColors(unusedColors);
				}

				using var snapshot = surface.Snapshot();
				SKData data = snapshot.Encode();

				SaveWallpaper(data, SaveName);
			}
		}

		public void Create()
		{
			using (var surface = SKSurface.Create(SurfaceInfo))
			{
				surface.Canvas.Clear();

				var colors = new[] { PaintOne.Color, PaintTwo.Color, PaintThree.Color, PaintFour.Color };


				List<Circle> circles = new List<Circle>();
				SKCanvas canvas = surface.Canvas;
				int width = Width;
				int height = Height;

				canvas.Clear(PaintOne.Color);

				using var paint = new SKPaint();

				// Makes count placement attempts with radii between min and max, and a rejected
				// circle is dropped, not retried. The circles list is shared across calls, so each
				// pass is checked against every circle from earlier, larger passes.
				void drawCircles(int min, int max, int count)
				{
					for (int i = 0; i < count; i++)
					{
						var randomPoint = RandomValues.RanPoint(width, height);
						var radius = RandomValues.RandInt(min, max);
						var circle = new Circle
						{
							CenterPoint = randomPoint,
							Radius = radius
						};
						var fits = true;
						foreach (var other in circles)
						{
							var dist = System.Math.Sqrt(System.Math.Pow(other.CenterPoint.X - circle.CenterPoint.X, 2) +
									   System.Math.Pow(other.CenterPoint.Y - circle.CenterPoint.Y, 2));
							// Circles may touch but not overlap: radii 300 and 350 with centers
							// 600 apart give 650 > 600, so the new circle is rejected, while
							// centers 650 apart would pass.
							if (other.Radius + circle.Radius > dist)
							{
								fits = false;
								break;
							}
						}

						if (fits)
						{
							if (circle.Radius > 600)
							{
								paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
								canvas.DrawCircle(randomPoint, radius, paint);
								circles.Add(circle);
								DrawRepeatedCircles(canvas, circle);
							}
							else
							{
								paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
								canvas.DrawCircle(randomPoint, radius, paint);
								circles.Add(circle);
							}
						}
					}
				}

				// These stroke settings persist through drawCircles, which only changes the color,
				// so circles are drawn as 4-pixel outlines.
				paint.Color = SKColors.Black;
				paint.IsStroke = true;
				paint.StrokeWidth = 4;

				var tries = 800;
				var lowerBound = 300;
				var upperBound = 400;

				// The loop runs fourteen passes, each cutting both bounds by 30% with truncation.
				// The lower bound goes 300, 210, 147, 102 and ends at 1 with an upper bound of 2,
				// so small circles fill the gaps the large ones left.
				for (int i = 1; i < 15; i++)
				{
					drawCircles(lowerBound, upperBound, tries);
					lowerBound = (int)(lowerBound - lowerBound * 0.3);
					upperBound = (int)(upperBound - upperBound * 0.3);
				}

				using var snapshot = surface.Snapshot();
				SKData data = snapshot.Encode();

				SaveWallpaper(data, SaveName);
			}
		}

		/// <summary>
		/// Draws three filled concentric circles 20, 40 and 50 pixels inside the given one, each
		/// with a random color and random alpha; for a radius of 650 the radii are 630, 610 and
		/// 600.
		/// </summary>
		private static void DrawRepeatedCircles(SKCanvas canvas, Circle circle)
		{
			var paint = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()) };
			var paint2 = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()) };
			var paint3 = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()) };

			paint.Color = paint.Color.WithAlpha(RandomValues.RndByte());
			paint2.Color = paint2.Color.WithAlpha(RandomValues.RndByte());
			paint3.Color = paint3.Color.WithAlpha(RandomValues.RndByte());

			var rad = circle.Radius - 20;
			var rad2 = circle.Radius - 40;
			var rad3 = circle.Radius - 50;

			canvas.DrawCircle(circle.CenterPoint, rad, paint);
			canvas.DrawCircle(circle.CenterPoint, rad2, paint2);
			canvas.DrawCircle(circle.CenterPoint, rad3, paint3);
		}

		private static void DrawLinesInCircle(SKCanvas canvas, int radius, Circle circle)
		{
			canvas.Save();
			var path = new SKPath();
			path.AddCircle(circle.CenterPoint.X, circle.CenterPoint.Y, circle.Radius);
			canvas.ClipPath(path, SKClipOperation.Intersect, false);
			var lineX = (int)circle.CenterPoint.X - circle.Radius;
			var lineTop = (int)circle.CenterPoint.Y - circle.Radius;
			var linesDist = 80;
			var count = (2 * radius) / linesDist;
			for (int i = 0; i < count; i++)
			{
				SKPoint p1 = new SKPoint(lineX, lineTop);
				SKPoint p2 = new SKPoint(lineX, lineTop + (2 * radius));
				canvas.DrawLine(p1, p2, new SKPaint { Color = SKColors.Black, IsStroke = true, StrokeWidth = 15 });
				lineX += linesDist;
			}
			canvas.Restore();
		}

		private class Circle
		{
			public SKPoint CenterPoint { get; set; }
			public int Radius { get; set; }
		}

	}
}
