/*
 * Picks the city creator for a request by casting options.Category to CitiesTypes, lets that
 * creator draw and save the image inside its constructor, and wraps the creator's usedColors flags
 * in a response. Any exception is logged and the method returns null, and a category matching
 * neither case also returns null.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class CitiesWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (CitiesTypes)options.Category;
				switch (subCategory)
				{
					case CitiesTypes.CityLine:
						var cityLine = new CityLines(options);
						response = WallpaperCreationCompleted(cityLine.usedColors);
						break;
					case CitiesTypes.CityOthers:
						var cityOthers = new CityOthers(options);
						response = WallpaperCreationCompleted(cityOthers.usedColors);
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
