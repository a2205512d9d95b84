/*
 * Renders a city-line wallpaper from a text asset. The constructor first builds the four paints
 * from the core colors and then draws at once. Create picks the asset by Type and parses it with
 * SgfConverter into a background command, a list of layer options and unused-color codes. It draws
 * the background and then every layer onto one Skia surface, clears the flags of colors the asset
 * leaves out, and saves the encoded snapshot under SaveName.
 */
using System;
using System.IO;
using Android.App;
using SkiaSharp;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class CityLines : WallpaperCreator, IWallpaperCreator
	{
		public CityLines(
			WallpaperOptions options
		) : base(options)
		{
			// Paints must exist before Create reads their colors. A failure is logged and
			// rethrown, so the client logs it again and returns null.
			try
			{
				ContructPaints();
				Create();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				throw;
			}
		}

		public void Create()
		{
			using (SKSurface surface = SKSurface.Create(SurfaceInfo))
			{
				SKCanvas canvas = surface.Canvas;
				canvas.Clear();
				// Holds the four paint colors in order One to Four; the same array goes to the
				// background and to every layer.
				SKColor[] colors = new[] {PaintOne.Color, PaintTwo.Color, PaintThree.Color, PaintFour.Color};

				var manager = Application.Context.Assets;
				string parsingString = "";
				var sgfFileName = "";
				// Types 1 and 2 read from the asset root and type 3 from city/line; any other Type
				// leaves the file name empty.
				switch (Type)
				{
					case 1:
						sgfFileName = "city_line_1.txt";
						break;
					case 2:
						sgfFileName = "city_line_2.txt";
						break;
					case 3:
						sgfFileName = "city/line/city_line_3.txt";
						break;
				}

				using (var reader = new StreamReader(manager.Open(sgfFileName)))
				{
					parsingString = reader.ReadToEnd();
				}

				var (backgroundCommand, layerOptions, unUsedColors) =
					new SgfConverter().Deserizlize(parsingString);

				var backgroundLayer = new BackgroundLayer(
					canvas,
					Width,
					Height,
					colors
				)
				{
					BackgroundCommand = backgroundCommand,
				};
				backgroundLayer.Draw();

				// Layers are painted in list order, so later ones cover earlier ones, and each
				// DrawLayer is disposed right after it draws.
				foreach (var option in layerOptions)
				{
					using (var drawLayer = new DrawLayer(
						canvas,
						Width,
						Height,
						option,
						colors
					))
					{
						drawLayer.Draw();
					}
				}

				// Null means the asset names no unused colors, so every flag stays true as the
				// base constructor set it.
				if (unUsedColors != null)
				{
					SetUnusedColors(unUsedColors);
				}

				using var snapshot = surface.Snapshot();
				var wallpaper = snapshot.Encode();
				SaveWallpaper(wallpaper, SaveName);
			}
		}
	}
}
