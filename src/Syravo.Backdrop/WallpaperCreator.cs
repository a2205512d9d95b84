/*
 * Shared base of the creators. The constructor copies size, sub-type and options, builds the Skia
 * image description and resets all four used-color flags to true. Subclasses then call
 * ContructPaints to turn the first four stored core colors into fill paints, draw, clear the flags
 * of colors they leave out, and save the encoded image through SaveWallpaper. The clients return
 * the usedColors array to the caller. CreateBackgroundPaint ties a creator to the shared gradient
 * choice kept in WallpaperCache.
 */
using System;
using System.Collections.Generic;
using Android.Util;
using SkiaSharp;
using Syravo.Auxiliary;

namespace Syravo.Backdrop
{
	public class WallpaperCreator : CreatorExtensions
	{
		public int Height;
		public int Width;
		public SKPaint PaintFour;
		public SKPaint PaintOne;
		public SKPaint PaintThree;
		public SKPaint PaintTwo;
		public string SaveName;
		public float Scale;
		/// <summary>
		/// Height divided by Width, so 1920 by 1080 gives about 1.78.
		/// </summary>
		public float unit;

		public Dictionary<string, string> Colors { get; set; }
		public SKImageInfo SurfaceInfo { get; private set; }
		public bool HasError;
		/// <summary>
		/// One flag per paint, indexed by the PaintTypes value; the clients hand this array on
		/// through WallpaperCreationResponse.
		/// </summary>
		public bool[] usedColors = new[] {true, true, true, true};
		/// <summary>
		/// Holds options.SubCategory, which subclasses switch on to pick a design.
		/// </summary>
		public int Type;
		public WallpaperOptions Options;
		private readonly CorePaints _corePaints;
		public List<string> ErrorsList = new List<string>();

		public WallpaperCreator(WallpaperOptions options)
		{
			// WallpaperBound is read before ValidateOptions runs, so a null bound fails here
			// rather than with the validation messages.
			Height = options.WallpaperBound.Height;
			Width = options.WallpaperBound.Width;

			SurfaceInfo = new SKImageInfo()
			{
				Width = Width,
				Height = Height,
				ColorType = SKImageInfo.PlatformColorType,
				AlphaType = SKAlphaType.Premul
			};

			ValidateOptions(options);
			// The cast makes this a float division; a zero Width gives infinity, or NaN when
			// Height is also zero.
			unit = (float) Height / Width;
			Log.Debug("WallpaperCreator",$"Unit constracted {unit}");
			_corePaints = options.CorePaints;

			/*The number which makes perfect fit scale of source 
			* example : source = 100 dp, target = 30 dp,
			* Bitmap scale = 30 / 100 ----- source x = source * scale
			*/
			Scale = ValueStore.GoldenScale;
			SaveName = ValueStore.WallpaperName;
			Type = options.SubCategory;
			Options = options;
			Colors = _corePaints.Colors;
			// Every paint starts marked as used, and subclasses clear only the ones they leave
			// out.
			SaveAllColorState(true);
		}

		/// <summary>
		/// Maps the codes "1" to "4" to the four paints and clears their flags; null entries and
		/// any other strings are ignored.
		/// </summary>
		public void SetUnusedColors(string[] unUsedColors)
		{
			foreach (var unused in unUsedColors)
			{
				if (unused == null) continue;
				switch (unused)
				{
					case "1":
						PaintNotUsed(PaintTypes.PaintOne);
						continue;
					case "2":
						PaintNotUsed(PaintTypes.PaintTwo);
						continue;
					case "3":
						PaintNotUsed(PaintTypes.PaintThree);
						continue;
					case "4":
						PaintNotUsed(PaintTypes.PaintFour);
						continue;
				}
			}
		}

		private static void ValidateOptions(WallpaperOptions options)
		{
			if (options.ColorOptions == null)
			{
				throw new NullReferenceException("Color options cannot be null");
			}

			if (options.CorePaints == null)
			{
				throw new NullReferenceException("Core paints cannot be null");
			}
		}

		/// <summary>
		/// When no color refresh is pending and a new design is wanted, Switcher decides between
		/// gradient and solid, and the choice is stored in WallpaperCache. It stays in memory until
		/// UpdateGradientSetting persists it. Otherwise the stored choice is reused, so the
		/// background style stays the same.
		/// </summary>
		public SKPaint CreateBackgroundPaint()
		{
			SKPaint paint;
			if (!RefreshManager.IsColorRefreshNeeded && !Options.SameDesign)
			{
				if (Switcher())
				{
					paint = CreateGradientBackground();
					WallpaperCache.GradeintBackground = true;
				}
				else
				{
					paint = CreateSolidBackground();
					WallpaperCache.GradeintBackground = false;
				}
			}
			else
			{
				paint = WallpaperCache.GradeintBackground
					? CreateGradientBackground()
					: CreateSolidBackground();
			}
			
			return paint;
		}

		public SKPaint CreateGradientBackground()
		{
			return new SKPaint()
			{
				IsAntialias = true,
				IsDither = true,
				Shader = SKShader.CreateLinearGradient(
					new SKPoint(0, 0),
					new SKPoint(Width, Height),
					new[] {PaintOne.Color, PaintTwo.Color},
					null,
					SKShaderTileMode.Clamp
				)
			};
		}

		/// <summary>
		/// Returns PaintOne itself rather than a new paint, so changes to the result also change
		/// PaintOne. PaintTwo is marked unused because a solid fill shows only one color.
		/// </summary>
		public SKPaint CreateSolidBackground()
		{
			PaintNotUsed(PaintTypes.PaintTwo);
			return PaintOne;
		}
		
		/// <summary>
		/// This must run before any drawing, and Colorstore needs at least four entries.
		/// </summary>
		public void ContructPaints()
		{
			PaintOne = CreatePaint(_corePaints.Colorstore[0]);
			PaintTwo = CreatePaint(_corePaints.Colorstore[1]);
			PaintThree = CreatePaint(_corePaints.Colorstore[2]);
			PaintFour = CreatePaint(_corePaints.Colorstore[3]);
		}

		private SKPaint CreatePaint(SKColor color)
		{
			return new SKPaint
			{
				Color = color,
				IsStroke = false, //For Debugging set the flag true
				IsAntialias = true
			};
		}

		public void SaveUsedState(PaintTypes paint, bool isUsed)
		{
			usedColors[(int) paint] = isUsed;
		}
		public void PaintNotUsed(PaintTypes paint)
		{
			usedColors[(int) paint] = false;
		}

		public void SaveAllColorState(bool isUsed)
		{
			for (var i = 0; i < usedColors.Length; i++)
			{
				usedColors[i] = isUsed;
			}
		}

		/// <summary>
		/// Disposes the encoded data after copying its bytes out to the file.
		/// </summary>
		public void SaveWallpaper(SKData bytes,string fileName)
		{
			using (bytes)
			{
				FileSystemHelper.Save(bytes.ToArray(), fileName);
			}
		}

		/// <summary>
		/// Multiplies the golden scale by the given factor, so a Scale of 0.5 and 40 gives 20.
		/// </summary>
		public float ScaleUp(int mutliplyer)
		{
			return Scale * mutliplyer;
		}
	}
}
