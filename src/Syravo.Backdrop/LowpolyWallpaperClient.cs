/*
 * Chooses the gradient or plain low-poly creator by casting options.Category to LowpolyTypes. The
 * creator draws and saves the image during construction, and its usedColors flags become the
 * response. A logged exception or an unmatched category returns null.
 */
using System;
using Syravo.Core;

namespace Syravo.Backdrop
{
	public class LowpolyWallpaperClient : IWallpaperClient
	{
		public WallpaperCreationResponse Create(WallpaperOptions options)
		{
			WallpaperCreationResponse response = null;
			try
			{
				var subCategory = (LowpolyTypes) options.Category;

				switch (subCategory)
				{
					case LowpolyTypes.Gradients:
						var gradients = new LowpolyGradients(options);
						response = WallpaperCreationCompleted(gradients.usedColors);
						break;
					case LowpolyTypes.Others:
						var others = new LowpolyOthers(options);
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
