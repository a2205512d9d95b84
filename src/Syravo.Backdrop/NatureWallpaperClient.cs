/*
 * Maps options.Category, cast to NatureTypes, to the hills, sea or desert creator. The creator
 * renders and saves the wallpaper in its constructor, and the method returns its usedColors flags
 * in a response. Exceptions are logged and give null, as does an unmatched category.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class NatureWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (NatureTypes) options.Category;
				switch (subCategory)
				{
					case NatureTypes.Hills:
						var hills = new NatureHills(options);
						response = WallpaperCreationCompleted(hills.usedColors);
						break;
					case NatureTypes.Sea:
						var sea = new NatureSea(options);
						response = WallpaperCreationCompleted(sea.usedColors);
						break;
					case NatureTypes.Desert:
						var desert = new NatureDesert(options);
						response = WallpaperCreationCompleted(desert.usedColors);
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
