/*
 * Fills the canvas with PaintOne, and for Type 2 lays a full-size EffectFactory paint over it.
 * Both cases mark the other three paints unused before encoding and saving, and the constructor
 * renders at once.
 */
using SkiaSharp;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class CleanOthers : WallpaperCreator, IWallpaperCreator
	{
		public CleanOthers(WallpaperOptions options) : base(options)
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

				switch (Type)
				{
					case 1:
						canvas.DrawPaint(PaintOne);
						SaveUsedState(PaintTypes.PaintTwo, false);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 2:
						canvas.DrawPaint(PaintOne);
						// The rect spans the whole canvas, so the effect covers everything
						// PaintOne drew.
						canvas.DrawRect(new SKRect(0, 0, Width, Height), EffectFactory.MakeEffect());
						SaveUsedState(PaintTypes.PaintTwo, false);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
				}

				using var snapshot = surface.Snapshot();
				var data = snapshot.Encode();
				SaveWallpaper(data, SaveName);
			}
		}

	}
}
