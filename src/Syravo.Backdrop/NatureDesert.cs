/*
 * Draws a desert scene described by a text asset that Type selects, then saves it. The asset is
 * deserialized into a background command, layer options and an optional unused-color list. The
 * background is painted first and each layer is then drawn over it in order, all sharing the four
 * colors PaintOne to PaintFour.
 */
using Android.App;
using SkiaSharp;
using Syravo.Core;
using System;
using System.IO;
using static Syravo.Core.AppConstants;

namespace Syravo.Backdrop
{
	public class NatureDesert : WallpaperCreator, IWallpaperCreator
	{
		public NatureDesert(WallpaperOptions options) : base(options)
		{
			ContructPaints();
			Create();
		}

		public void Create()
		{
			using (var surface = SKSurface.Create(SurfaceInfo))
			{
				var canvas = surface.Canvas;
				canvas.Clear();

				var colors = new[] {PaintOne.Color, PaintTwo.Color, PaintThree.Color, PaintFour.Color };

				var assets = Android.App.Application.Context.Assets;
				var parsingString = "";
				var sgfFileName = "";
				switch (Type)
				{
					case 1:
						sgfFileName = "nat_des_1.txt";
						break;
					case 2:
						sgfFileName = "nat_des_2.txt";
						break;
					case 3:
						sgfFileName = "nat_des_3.txt";
						break;
					case 4:
						sgfFileName = "nature/desert/nat_des_4.txt";
						break;
				}
				// Asset names are relative to the asset root, so Type 4 reads from a subfolder
				// while Types 1 to 3 are at the top level.
				using (var sr = new StreamReader(assets.Open(sgfFileName)))
					parsingString = sr.ReadToEnd();

				var (backgroundCommand, options, unUsedColors) = new SgfConverter().Deserizlize(parsingString);

				var background = new BackgroundLayer(canvas, Width, Height, colors)
				{
					BackgroundCommand = backgroundCommand
				};
				background.Draw();

				foreach (var option in options)
				{
					using (var drawLayer = new DrawLayer(canvas, Width, Height, option, colors))
					{
						drawLayer.Draw();
					}
				}

				if (unUsedColors != null)
				{

					SetUnusedColors(unUsedColors);
				}

				using var snapshot = surface.Snapshot();
				SKData data = snapshot.Encode();

				SaveWallpaper(data, SaveName);
			}
		}
	}
}
