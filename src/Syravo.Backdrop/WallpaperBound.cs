/*
 * Carries the target image size in pixels, which WallpaperCreator copies into its surface.
 */
namespace Syravo.Backdrop
{
	public class WallpaperBound
	{
		public int Width { get; set; }
		public int Height { get; set; }
	}
}
