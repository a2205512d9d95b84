/*
 * Paints a low-poly wallpaper over a gradient. GetBackgroundType either draws a new gradient style
 * at random and stores it in a cache file for this creator, or, when SameDesign is set, reads the
 * stored style back so a redraw keeps the look. Create turns that style into a linear or radial
 * shader on one SKPaint and clears the flags of the paints the gradient leaves out. LowpolyHelper
 * then covers the canvas with triangles or squares at a density chosen by Type, and the encoded
 * snapshot is saved.
 */
using System;
using Android.Util;
using SkiaSharp;
using Syravo.Backdrop.WallpaperCreators.Lowpoly;

namespace Syravo.Backdrop
{
	public class LowpolyGradients : WallpaperCreator, IWallpaperCreator
	{
		public LowpolyGradients(
			WallpaperOptions options
		) : base(options)
		{
			ContructPaints();
			Create();
		}

		public void Create()
		{
			using (SKSurface surface = SKSurface.Create(SurfaceInfo))
			{
				SKCanvas canvas = surface.Canvas;
				canvas.Clear();
				// This must run before the shader switch. With SameDesign it needs a cache file
				// written by an earlier run that did not use SameDesign.
				var backgroundType = GetBackgroundType();

				Android.Util.Log.Debug("Backgorundtype", backgroundType.ToString());

				// While a shader is set, the black color adds only its full alpha; if no case sets
				// a shader, black is what gets drawn.
				using var paint = new SKPaint()
				{
					Color = SKColors.Black,
					IsStroke = false,
					IsDither = true,
				};

				// Cases 1 and 4 run corner to corner from top-left to bottom-right, and 2 and 3
				// from top-right to bottom-left. Cases 1, 2 and 6 use two colors and the others
				// three. Null color positions space the colors evenly, and Clamp repeats the end
				// colors past the gradient's ends.
				switch (backgroundType)
				{
					case 1:
						paint.Shader = SKShader.CreateLinearGradient(
							start: new SKPoint(0, 0),
							end: new SKPoint(Width, Height),
							colors: new[]
							{
								PaintOne.Color, PaintTwo.Color
							},
							colorPos: null,
							mode: SKShaderTileMode.Clamp
						);
						// A two-color gradient leaves PaintThree and PaintFour out of the image,
						// so their flags are cleared.
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 2:
						paint.Shader = SKShader.CreateLinearGradient(
							start: new SKPoint(Width, 0),
							end: new SKPoint(0, Height),
							colors: new[]
							{
								PaintOne.Color, PaintTwo.Color
							},
							colorPos: null,
							mode: SKShaderTileMode.Clamp
						);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 3:
						paint.Shader = SKShader.CreateLinearGradient(
							start: new SKPoint(Width, 0),
							end: new SKPoint(0, Height),
							colors: new[]
							{
								PaintOne.Color, PaintTwo.Color, PaintThree.Color
							},
							colorPos: null,
							mode: SKShaderTileMode.Clamp
						);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 4:
						paint.Shader = SKShader.CreateLinearGradient(
							start: new SKPoint(0, 0),
							end: new SKPoint(Width, Height),
							colors: new[]
							{
								PaintOne.Color, PaintTwo.Color, PaintThree.Color
							},
							colorPos: null,
							mode: SKShaderTileMode.Clamp
						);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 5:
						// The center comes from RandomValues.RanPoint and is not cached the way
						// the style number is; the radius is the full height.
						paint.Shader = SKShader.CreateRadialGradient(
							center: RandomValues.RanPoint(Width, Height),
							radius: Height,
							colors: new[]
							{
								PaintOne.Color, PaintTwo.Color, PaintThree.Color
							},
							colorPos: null,
							mode: SKShaderTileMode.Clamp
						);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 6:
						// Height / 2 is integer division, so a height of 1921 gives a radius of
						// 960.
						paint.Shader = SKShader.CreateRadialGradient(
							center: RandomValues.RanPoint(Width, Height),
							radius: Height / 2,
							colors: new[]
							{
								PaintOne.Color, PaintTwo.Color
							},
							colorPos: null,
							mode: SKShaderTileMode.Clamp
						);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
				}

				if (paint == null)
				{
					throw new NullReferenceException("Paint must not be null.");
				}
				// Because it is declared after paint, the shader is disposed before the paint at
				// the end of the scope.
				using var shader = paint.Shader;
				
				// Types 1 to 3 draw triangle grids and 4 to 6 square grids, at 12 by 6, 8 by 4 and
				// 20 by 10 rows and columns in each group. Any other Type skips both helpers,
				// leaving the cleared canvas.
				switch (Type)
				{
					case 1:
						// CreateBasic hands back the path and paint that the grid helper fills;
						// the triangle helper also receives the gradient paint itself.
						LowpolyHelper.CreateBasic(
							paint,
							canvas,
							out var triPath,
							out var triPaint
						);
						var triangledRows = 12;
						var triangledColumns = 6;

						LowpolyHelper.MakeTriangled(
							canvas,
							paint,
							triPath,
							triPaint,
							triangledRows,
							triangledColumns,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 2:
						LowpolyHelper.CreateBasic(
							paint,
							canvas,
							out var triPath1,
							out var triPaint1
						);
						var triangledRows1 = 8;
						var triangledColumns1 = 4;

						LowpolyHelper.MakeTriangled(
							canvas,
							paint,
							triPath1,
							triPaint1,
							triangledRows1,
							triangledColumns1,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 3:
						LowpolyHelper.CreateBasic(
							paint,
							canvas,
							out var triPath2,
							out var triPaint2
						);
						var triangledRows2 = 20;
						var triangledColumns2 = 10;

						LowpolyHelper.MakeTriangled(
							canvas,
							paint,
							triPath2,
							triPaint2,
							triangledRows2,
							triangledColumns2,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 4:
						LowpolyHelper.CreateBasic(
							paint,
							canvas,
							out var sqPath,
							out var sqPaint
						);
						var squaredRows = 12;
						var squaredColumns = 6;

						// Unlike MakeTriangled, the square helper does not get the gradient paint
						// directly, only what CreateBasic derived from it.
						LowpolyHelper.MakeSquared(
							canvas,
							sqPath,
							sqPaint,
							squaredRows,
							squaredColumns,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 5:
						LowpolyHelper.CreateBasic(
							paint,
							canvas,
							out var sqPath1,
							out var sqPaint1
						);
						var squaredRows1 = 8;
						var squaredColumns1 = 4;

						LowpolyHelper.MakeSquared(
							canvas,
							sqPath1,
							sqPaint1,
							squaredRows1,
							squaredColumns1,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 6:
						LowpolyHelper.CreateBasic(
							paint,
							canvas,
							out var sqPath2,
							out var sqPaint2
						);
						var squaredRows2 = 20;
						var squaredColumns2 = 10;

						LowpolyHelper.MakeSquared(
							canvas,
							sqPath2,
							sqPaint2,
							squaredRows2,
							squaredColumns2,
							out _,
							out _,
							Width,
							Height
						);

						break;
				}
				
				using var snapshot = surface.Snapshot();
				var wallpaper = snapshot.Encode();
				SaveWallpaper(wallpaper, SaveName);
			}
		}

		/// <summary>
		/// Returns the gradient style number. With SameDesign it parses the first line of the cache
		/// file named by TypeHelper.TypeName(this), so a missing file, an empty file or a
		/// non-numeric line throws. Otherwise it takes RandomValues.RandInt(1, 7) and overwrites
		/// that file with the new number as its only line.
		/// </summary>
		private int GetBackgroundType()
		{
			var backType = -1;
			var cache = new WallpaperCacher(TypeHelper.TypeName(this));

			if (Options.SameDesign)
			{
				backType = int.Parse(cache.GetCache()[0]);
			}
			else
			{
				backType = RandomValues.RandInt(1, 7);
				var chacheSave = new[] {backType.ToString()};
				cache.KeepCache(chacheSave);
			}

			return backType;
		}
	}
}
