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

				switch (Type)
				{
					case 1:
						var tcolors1 = PaintOne;
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var triPath,
							out var triPaint
						);
						var triangledMinBound = 12;
						var triangledMaxBoundDifferentiation = 6;

						LowpolyHelper.MakeTriangled(
							canvas,
							tcolors1,
							triPath,
							triPaint,
							triangledMinBound,
							triangledMaxBoundDifferentiation,
							out var cCount,
							out var sCount,
							Width,
							Height
						);

						break;
					case 2:
						var tcolors2 = PaintOne;
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var triPath2,
							out var triPaint2
						);
						var triangledMinBound2 = 8;
						var triangledMaxBoundDifferentiation2 = 4;

						LowpolyHelper.MakeTriangled(
							canvas,
							tcolors2,
							triPath2,
							triPaint2,
							triangledMinBound2,
							triangledMaxBoundDifferentiation2,
							out var cCount2,
							out var sCount2,
							Width,
							Height
						);

						break;
					case 3:
						var tcolors3 = PaintOne;
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var triPath3,
							out var triPaint3
						);
						var triangledMinBound3 = 20;
						var triangledMaxBoundDifferentiation3 = 10;

						LowpolyHelper.MakeTriangled(
							canvas,
							tcolors3,
							triPath3,
							triPaint3,
							triangledMinBound3,
							triangledMaxBoundDifferentiation3,
							out var cCount3,
							out var sCount3,
							Width,
							Height
						);

						break;
					case 4:
						LowpolyHelper.CreateBasic(
							PaintOne,
							canvas,
							out var squPath,
							out var sqPaint
						);
						var squareMinBound = 12;
						var squareMaxBoundDifferentiation = 6;

						LowpolyHelper.MakeSquared(
							canvas,
							squPath,
							sqPaint,
							squareMinBound,
							squareMaxBoundDifferentiation,
							out var cCount4,
							out var sCount4,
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
						var squareMinBound2 = 8;
						var squareMaxBoundDifferentiation2 = 4;

						LowpolyHelper.MakeSquared(
							canvas,
							squPath2,
							sqPaint2,
							squareMinBound2,
							squareMaxBoundDifferentiation2,
							out var cCount5,
							out var sCount5,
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
						var squareMinBound3 = 20;
						var squareMaxBoundDifferentiation3 = 10;

						LowpolyHelper.MakeSquared(
							canvas,
							squPath3,
							sqPaint3,
							squareMinBound3,
							squareMaxBoundDifferentiation3,
							out var cCount6,
							out var sCount6,
							Width,
							Height
						);

						break;
				}

				SaveUsedState(PaintTypes.PaintTwo, false);
				SaveUsedState(PaintTypes.PaintThree, false);
				SaveUsedState(PaintTypes.PaintFour, false);

				wallpaper = surface.Snapshot().Encode();
				SaveWallpaper(wallpaper, SaveName);
			}
		}
	}
}
