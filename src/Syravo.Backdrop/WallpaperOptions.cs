/*
 * Bundles what a client and its creator need. Category picks the creator class, SubCategory picks
 * its design Type, and SameDesign asks to replay cached choices, alongside the colors and the
 * size.
 */
namespace Syravo.Backdrop
{
	public class WallpaperOptions
	{
		public int Category { get; set; }
		public int SubCategory { get; set; }
		public bool SameDesign { get; set; }
		public ColorOptions ColorOptions { get; set; }
		public CorePaints CorePaints { get; set; }
		public WallpaperBound WallpaperBound { get; set; }
	}
}
