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

				var stopWatch = new Stopwatch();
				Android.Util.Log.Debug("Perf Wallpaper", "starting");
				stopWatch.Start();

				var assets = Android.App.Application.Context.Assets;
				var s = "";
				var sgfFileName = "";
				sgfFileName = "city/other/city_others_7.txt";
				using (var sr = new StreamReader(assets.Open(sgfFileName)))
					s = sr.ReadToEnd();
				Android.Util.Log.Debug("Perf Wallpaper", $"Tot Time for reading {stopWatch.ElapsedMilliseconds}");
				stopWatch.Restart();

				var (commands, options, colorInList) = new SgfConverter().Deserizlize(s);
				Android.Util.Log.Debug("Perf Wallpaper", $"Tot Time for Conversion {stopWatch.ElapsedMilliseconds}");
				stopWatch.Restart();
				var background = new BackgroundLayer(canvas, Width, Height, colors)
				{
					BackgroundCommand = commands
				};
				background.Draw();

				foreach (var option in options)
				{
					using (var drawLayer = new DrawLayer(canvas, Width, Height, option, colors))
					{
						drawLayer.Draw();
					}
				}

				Android.Util.Log.Debug("Perf Wallpaper", $"Tot Time for creating { stopWatch.ElapsedMilliseconds}");


				if (colorInList != null)
				{
					SetUnusedColors(colorInList);
				}

				SKData data = surface.Snapshot().Encode();

				SaveWallpaper(data, SaveName);
			}
		}

		public void Create()
		{
			using (var surface = SKSurface.Create(SurfaceInfo))
			{
				surface.Canvas.Clear();

				var colors = new[] { PaintOne.Color, PaintTwo.Color, PaintThree.Color, PaintFour.Color };


				List<Cir> circles = new List<Cir>();
				SKCanvas canvas = surface.Canvas;
				int width = Width;
				int height = Height;

				canvas.Clear(PaintOne.Color);

				var paint = new SKPaint();

				void circleLop(int min, int max, int lop)
				{
					for (int i = 0; i < lop; i++)
					{
						var randomPoint = RandomValues.RanPoint(width, height);
						var rad = RandomValues.RandInt(min, max);
						var cir = new Cir
						{
							CenterPoint = randomPoint,
							Rad = rad
						};
						var ok = true;
						foreach (var ci in circles)
						{
							var dist = System.Math.Sqrt(System.Math.Pow(ci.CenterPoint.X - cir.CenterPoint.X, 2) +
									   System.Math.Pow(ci.CenterPoint.Y - cir.CenterPoint.Y, 2));
							if (ci.Rad + cir.Rad > dist)
							{
								ok = false;
								break;
							}
						}

						if (ok)
						{
							if (cir.Rad > 600)
							{
								paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
								canvas.DrawCircle(randomPoint, rad, paint);
								circles.Add(cir);
								DrawRepeatedCircles(canvas, cir);
							}
							else
							{
								paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
								canvas.DrawCircle(randomPoint, rad, paint);
								circles.Add(cir);
							}
						}
					}
				}

				paint.Color = SKColors.Black;
				paint.IsStroke = true;
				paint.StrokeWidth = 4;

				var repIdx = 800;
				var lowerBound = 300;
				var upperBound = 400;

				for (int i = 1; i < 15; i++)
				{
					circleLop(lowerBound, upperBound, repIdx);
					lowerBound = (int)(lowerBound - lowerBound * 0.3);
					upperBound = (int)(upperBound - upperBound * 0.3);
				}

				SKData data = surface.Snapshot().Encode();

				SaveWallpaper(data, SaveName);
			}
		}

		private static void DrawRepeatedCircles(SKCanvas canvas, Cir ci)
		{
			var paint = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()) };
			var paint2 = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()) };
			var paint3 = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()) };

			paint.Color = paint.Color.WithAlpha(RandomValues.RndByte());
			paint2.Color = paint2.Color.WithAlpha(RandomValues.RndByte());
			paint3.Color = paint3.Color.WithAlpha(RandomValues.RndByte());

			var rad = ci.Rad - 20;
			var rad2 = ci.Rad - 40;
			var rad3 = ci.Rad - 50;

			canvas.DrawCircle(ci.CenterPoint, rad, paint);
			canvas.DrawCircle(ci.CenterPoint, rad2, paint2);
			canvas.DrawCircle(ci.CenterPoint, rad3, paint3);
		}

		private static void DrawLinesInCircle(SKCanvas canvas, int rad, Cir ci)
		{
			canvas.Save();
			var path = new SKPath();
			path.AddCircle(ci.CenterPoint.X, ci.CenterPoint.Y, ci.Rad);
			canvas.ClipPath(path, SKClipOperation.Intersect, false);
			var lOne = (int)ci.CenterPoint.X - ci.Rad;
			var bOne = (int)ci.CenterPoint.Y - ci.Rad;
			var linesDist = 80;
			var count = (2 * rad) / linesDist;
			for (int i = 0; i < count; i++)
			{
				SKPoint p1 = new SKPoint(lOne, bOne);
				SKPoint p2 = new SKPoint(lOne, bOne + (2 * rad));
				canvas.DrawLine(p1, p2, new SKPaint { Color = SKColors.Black, IsStroke = true, StrokeWidth = 15 });
				lOne += linesDist;
			}
			canvas.Restore();
		}

		private class Cir
		{
			public SKPoint CenterPoint { get; set; }
			public int Rad { get; set; }
		}

	}
}
