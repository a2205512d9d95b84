/*
 * Paints a low-poly wallpaper in a single color. PaintOne goes to LowpolyHelper, which covers the
 * canvas with triangles or squares at a density chosen by Type, and the result is encoded and
 * saved under SaveName. Only PaintOne is drawn with, so the flags for PaintTwo, PaintThree and
 * PaintFour are cleared after drawing, whatever the Type.
 */
using System;
using Android.Util;
using SkiaSharp;
using Syravo.Backdrop.WallpaperCreators.Lowpoly;

namespace Syravo.Backdrop
{
	public class LowpolyOthers : WallpaperCreator, IWallpaperCreator
	{
		public LowpolyOthers(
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

				SKData wallpaper;

				// Types 1 to 3 draw triangles and 4 to 6 draw squares, with 12 by 6, 8 by 4 and 20
				// by 10 rows and columns in each group; other values skip drawing.
				switch (Type)
				{
					case 1:
						// CreateBasic derives the path and the fill paint that the grid helper
						// then uses.
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var triPath,
							out var triPaint
						);
						var triangledRows = 12;
						var triangledColumns = 6;

						LowpolyHelper.MakeTriangled(
							canvas,
							PaintOne,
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
							PaintOne,
							canvas,
							out var triPath2,
							out var triPaint2
						);
						var triangledRows2 = 8;
						var triangledColumns2 = 4;

						LowpolyHelper.MakeTriangled(
							canvas,
							PaintOne,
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
					case 3:
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var triPath3,
							out var triPaint3
						);
						var triangledRows3 = 20;
						var triangledColumns3 = 10;

						LowpolyHelper.MakeTriangled(
							canvas,
							PaintOne,
							triPath3,
							triPaint3,
							triangledRows3,
							triangledColumns3,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 4:
						// The square helper never gets PaintOne directly; it fills with the paint
						// that CreateBasic derived from it.
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var squPath,
							out var sqPaint
						);
						var squaredRows = 12;
						var squaredColumns = 6;

						LowpolyHelper.MakeSquared(
							canvas,
							squPath,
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
							PaintOne,
							canvas,
							out var squPath2,
							out var sqPaint2
						);
						var squaredRows2 = 8;
						var squaredColumns2 = 4;

						LowpolyHelper.MakeSquared(
							canvas,
							squPath2,
							sqPaint2,
							squaredRows2,
							squaredColumns2,
							out _,
							out _,
							Width,
							Height
						);

						break;
					case 6:
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var squPath3,
							out var sqPaint3
						);
						var squaredRows3 = 20;
						var squaredColumns3 = 10;

						LowpolyHelper.MakeSquared(
							canvas,
							squPath3,
							sqPaint3,
							squaredRows3,
							squaredColumns3,
							out _,
							out _,
							Width,
							Height
						);

						break;
				}

				// These calls run even when no case matched, leaving only the PaintOne flag set
				// from the base constructor.
				SaveUsedState(PaintTypes.PaintTwo, false);
				SaveUsedState(PaintTypes.PaintThree, false);
				SaveUsedState(PaintTypes.PaintFour, false);

				using var snapshot = surface.Snapshot();
				wallpaper = snapshot.Encode();
				SaveWallpaper(wallpaper, SaveName);
			}
		}
	}
}
