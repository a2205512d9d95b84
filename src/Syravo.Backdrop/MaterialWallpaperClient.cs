/*
 * Maps options.Category, cast to MaterialTypes, to one of five material creators. Each creator
 * draws and saves its wallpaper while it is being constructed, so this method only wraps that
 * creator's usedColors flags in a response. Any exception is logged and gives null, and so does a
 * category with no matching case.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class MaterialWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (MaterialTypes) options.Category;
				switch (subCategory)
				{
					case MaterialTypes.AmShaped:
						var amShaped = new MaterialAmShaped(options);
						response = WallpaperCreationCompleted(amShaped.usedColors);
						break;
					case MaterialTypes.EuShaped:
						var euShaped = new MaterialEuShaped(options);
						response = WallpaperCreationCompleted(euShaped.usedColors);
						break;
					case MaterialTypes.Housy:
						var housy = new MaterialHousy(options);
						response = WallpaperCreationCompleted(housy.usedColors);
						break;
					case MaterialTypes.KeShaped:
						var keshaped = new MaterialKeShaped(options);
						response = WallpaperCreationCompleted(keshaped.usedColors);
						break;
					case MaterialTypes.Stacked:
						var stacked = new MaterialStacked(options);
						response = WallpaperCreationCompleted(stacked.usedColors);
						break;
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}

			return response;
		}

		public WallpaperCreationResponse WallpaperCreationCompleted(
			bool[] usedColors)
		{
			return new WallpaperCreationResponse(usedColors);
		}
	}
}
