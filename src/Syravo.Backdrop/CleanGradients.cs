/*
 * Renders one full-canvas gradient chosen by Type and saves it as the wallpaper, and the
 * constructor builds the paints and then runs Create at once. Types 1 to 4 use a diagonal linear
 * gradient, 5 and 6 a radial gradient around a random point, and 7 a two-point conical gradient.
 * Each case then records the paints it left out as unused, and the snapshot is encoded for
 * SaveWallpaper. A Type outside 1 to 7 saves the cleared, transparent canvas without changing any
 * used state.
 */
using SkiaSharp;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class CleanGradients : WallpaperCreator, IWallpaperCreator
	{
		public CleanGradients(WallpaperOptions options) : base(options)
		{
			ContructPaints();
			Create();
		}

		public void Create()
		{


			using (var surface = SKSurface.Create(SurfaceInfo))
			{
				var canvas = surface.Canvas;
				SKColor[] colors;
				SKPoint p1, p2, center;
				SKPaint gradientPaint;
				canvas.Clear();

				switch (Type)
				{
					case 1:
						// With null positions the two colors are spread evenly, so PaintOne sits
						// at the top-left corner and PaintTwo at the bottom-right; Clamp holds the
						// end colors past the ends of the axis.
						colors = new SKColor[] { PaintOne.Color, PaintTwo.Color };
						gradientPaint = new SKPaint
						{
							Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
							IsStroke = false,
							IsDither = true,
							Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0),
								new SKPoint(Width, Height),
								colors, null, SKShaderTileMode.Clamp)
						};
						canvas.DrawPaint(gradientPaint);
						// Only PaintOne and PaintTwo went into this gradient, so the other two are
						// recorded as not used.
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 2:
						// With three evenly spaced colors, PaintTwo lands halfway along the
						// diagonal, at the canvas center.
						colors = new SKColor[] { PaintOne.Color, PaintTwo.Color, PaintThree.Color };
						gradientPaint = new SKPaint
						{
							Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
							IsStroke = false,
							IsDither = true,
							Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0),
																new SKPoint(Width, Height),
																colors, null,
																SKShaderTileMode.Clamp)
						};
						canvas.DrawPaint(gradientPaint);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 3:
						// Same as case 1 but mirrored, with the axis running from the top-right
						// corner to the bottom-left.
						colors = new SKColor[] { PaintOne.Color, PaintTwo.Color };
						gradientPaint = new SKPaint
						{
							Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
							IsStroke = false,
							IsDither = true,
							Shader = SKShader.CreateLinearGradient(new SKPoint(Width, 0),
								new SKPoint(0, Height),
								colors, null, SKShaderTileMode.Clamp)
						};
						canvas.DrawPaint(gradientPaint);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 4:
						colors = new SKColor[] {PaintOne.Color, PaintTwo.Color, PaintThree.Color};
						gradientPaint = new SKPaint
						{
							Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
							IsStroke = false,
							IsDither = true,
							Shader = SKShader.CreateLinearGradient(new SKPoint(Width, 0),
								new SKPoint(0, Height),
								colors,
								null, SKShaderTileMode.Clamp)
						};
						canvas.DrawPaint(gradientPaint);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 5:
						colors = new SKColor[] { PaintOne.Color, PaintTwo.Color, PaintThree.Color };
						// The radius equals Height, so PaintThree is reached one full height from
						// the random center, and Clamp keeps it beyond that.
						center = RandomValues.RanPoint(Width, Height);
						gradientPaint = new SKPaint
						{
							Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
							IsStroke = false,
							IsDither = true,
							Shader = SKShader.CreateRadialGradient(center,
								Height,
								colors, null, SKShaderTileMode.Clamp)
						};
						canvas.DrawPaint(gradientPaint);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 6:
						colors = new SKColor[] {PaintOne.Color, PaintTwo.Color};
						// The radius is half the height by integer division, so a Height of 1920
						// gives 960, and PaintTwo fills everything farther out.
						center = RandomValues.RanPoint(Width, Height);
						gradientPaint = new SKPaint
						{
							Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
							IsStroke = false,
							IsDither = true,
							Shader = SKShader.CreateRadialGradient(center,
								Height / 2,
								colors, null, SKShaderTileMode.Clamp)
						};
						canvas.DrawPaint(gradientPaint);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
					case 7:
						colors = new SKColor[] { PaintOne.Color, PaintTwo.Color };
						// For a Width of 1080, the start circle is centered at (540, 540) with
						// radius 540 and the end circle at (540, 270) with radius 270. Both touch
						// the top edge at (540, 0), and integer division truncates odd widths.
						p1 = new SKPoint(Width / 2, Width / 2);
						p2 = new SKPoint(Width / 2, Width / 4);
						var shader =
							SKShader.CreateTwoPointConicalGradient(p1, Width / 2, p2, Width / 4, colors, null,
								SKShaderTileMode.Clamp);
						var paint = new SKPaint { IsDither = true, Shader = shader };
						canvas.DrawPaint(paint);
						SaveUsedState(PaintTypes.PaintThree, false);
						SaveUsedState(PaintTypes.PaintFour, false);
						break;
				}

				using var snapshot = surface.Snapshot();
				SaveWallpaper(snapshot.Encode(), SaveName);
			}
		}

	}
}
