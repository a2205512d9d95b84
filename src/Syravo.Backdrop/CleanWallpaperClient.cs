/*
 * Picks the clean creator by casting options.Category to CleanTypes and returns the creator's
 * usedColors in a response. The drawing and saving happen inside the creator's constructor. An
 * exception is logged and yields null, as does a category matching neither case.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class CleanWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (CleanTypes) options.Category;
				switch (subCategory)
				{
					case CleanTypes.Gradients:
						var gradients = new CleanGradients(options);
						response = WallpaperCreationCompleted(gradients.usedColors);
						break;
					case CleanTypes.Others:
						var others = new CleanOthers(options);
						response = WallpaperCreationCompleted(others.usedColors);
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
