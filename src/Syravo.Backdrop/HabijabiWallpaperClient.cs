/*
 * Chooses a circle, polygon, rect or star creator by casting options.Category to HabijabiTypes.
 * The creator renders and saves the wallpaper while it is constructed, and this method returns its
 * usedColors wrapped in a response. A logged exception or an unmatched category gives null.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class HabijabiWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (HabijabiTypes) options.Category;
				switch (subCategory)
				{
					case HabijabiTypes.Circle:
						var circle = new HabijabiCircle(options);
						response = WallpaperCreationCompleted(circle.usedColors);
						break;
					case HabijabiTypes.Polygon:
						var polygon = new HabijabiPolygonal(options);
						response = WallpaperCreationCompleted(polygon.usedColors);
						break;
					case HabijabiTypes.Rect:
						var rect = new HabijabiRect(options);
						response = WallpaperCreationCompleted(rect.usedColors);
						break;
					case HabijabiTypes.Star:
						var star = new HabijabiStar(options);
						response = WallpaperCreationCompleted(star.usedColors);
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
