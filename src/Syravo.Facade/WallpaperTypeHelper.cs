/*
 * Classifies wallpaper types. IsPremium and IsSiblingEnable are extension methods that check
 * membership in fixed lists, and Categories holds every WallpaperType value, filled once by the
 * static constructor.
 */
using System.Collections.Generic;
using Syravo.Backdrop;

namespace Syravo.Facade
{
    public static class WallpaperTypeHelper
    {
        /// <summary>
        /// Builds a new list on each access; Nature and Cities are the premium types.
        /// </summary>
        private static List<WallpaperType> _premiumCategpries
        {
            get
            {
                var result = new List<WallpaperType>();
                result.Add(WallpaperType.Nature);
                result.Add(WallpaperType.Cities);
                return result;
            }
        }

        /// <summary>
        /// Also rebuilt on each access; Exotic, Material and Habijabi have siblings enabled.
        /// </summary>
        private static List<WallpaperType> _siblingEnabled
        {
            get
            {
                var result = new List<WallpaperType>();
                result.Add(WallpaperType.Exotic);
                result.Add(WallpaperType.Material);
                result.Add(WallpaperType.Habijabi);
                return result;
            }
        }

        public static List<WallpaperType> Categories { get; private set; }

        static WallpaperTypeHelper()
        {
            Categories = Util.GetEnumAsList<WallpaperType>();
        }

        public static bool IsPremium(this WallpaperType type)
        {
            return _premiumCategpries.Contains(type);
        }

        public static bool IsSiblingEnable(this WallpaperType type)
        {
            return _siblingEnabled.Contains(type);
        }
    }
}
