/*
 * Chooses one of five exotic creators by casting options.Category to ExoticTypes. The chosen
 * creator draws and saves the wallpaper during construction, and only its usedColors flags are
 * passed back in the response. Exceptions are logged and turn into a null response, as does an
 * unmatched category.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class ExoticWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (ExoticTypes) options.Category;
				switch (subCategory)
				{
					case ExoticTypes.Glasses:
						var glasses = new ExoticGlasses(options);
						response = WallpaperCreationCompleted(glasses.usedColors);
						break;
					case ExoticTypes.Nature:
						var nature = new ExoticNature(options);
						response = WallpaperCreationCompleted(nature.usedColors);
						break;
					case ExoticTypes.Objects:
						var objects = new ExoticObjects(options);
						response = WallpaperCreationCompleted(objects.usedColors);
						break;
					// The PartedCircles value is served by the ExoticPartedScreen creator.
					case ExoticTypes.PartedCircles:
						var circles = new ExoticPartedScreen(options);
						response = WallpaperCreationCompleted(circles.usedColors);
						break;
					case ExoticTypes.Techy:
						var techy = new ExoticTechy(options);
						response = WallpaperCreationCompleted(techy.usedColors);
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
