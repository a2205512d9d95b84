/*
 * Pairs a wallpaper client with generation options for a given wallpaper type. Create builds the
 * options first, then picks the client class that matches the type. CreateOptions chooses a
 * category and subcategory from saved preferences keyed by the type's name, and draws and saves
 * random values when the user has not locked them. GetUpperBound and TotalSubcategories supply the
 * random ranges: the number of members in the type's category enum, and the subcategory total
 * recorded in WallpaperAnalytics for the chosen category.
 */
using System;
using Syravo.Auxiliary;
using Syravo.Backdrop;

namespace Syravo.Facade
{
    public static class PreWallpaper
    {
        public static (IWallpaperClient client, WallpaperOptions options) Create(CreateType create, WallpaperType wallpaperType)
        {
            // Options are built before the client is chosen, so any new random category and
            // subcategory are already saved to settings when the switch runs.
            WallpaperOptions options = CreateOptions(create, wallpaperType);

            // This initial client is replaced in every listed case, and an unlisted type throws
            // instead.
            IWallpaperClient client = new CleanWallpaperClient();

            switch (wallpaperType)
            {
                case WallpaperType.Exotic:
                    client = new ExoticWallpaperClient();
                    break;
                case WallpaperType.Material:
                    client = new MaterialWallpaperClient();
                    break;
                case WallpaperType.Nature:
                    client = new NatureWallpaperClient();
                    break;
                case WallpaperType.Cities:
                    client = new CitiesWallpaperClient();
                    break;
                case WallpaperType.Habijabi:
                    client = new HabijabiWallpaperClient();
                    break;
                case WallpaperType.Clean:
                    client = new CleanWallpaperClient();
                    break;
                case WallpaperType.Lowpoly:
                    client = new LowpolyWallpaperClient();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return (client, options);
        }

        /// <summary>
        /// Returns the member count of the type's category enum; CreateOptions passes it as the
        /// upper argument when drawing a category starting at 0.
        /// </summary>
        public static int GetUpperBound(WallpaperType wallpaperType)
        {
            switch (wallpaperType)
            {
                case WallpaperType.Exotic:
                    return Util.GetEnumLength(typeof(ExoticTypes));
                case WallpaperType.Material:
                    return Util.GetEnumLength(typeof(MaterialTypes));
                case WallpaperType.Nature:
                    return Util.GetEnumLength(typeof(NatureTypes));
                case WallpaperType.Cities:
                    return Util.GetEnumLength(typeof(CitiesTypes));
                case WallpaperType.Habijabi:
                    return Util.GetEnumLength(typeof(HabijabiTypes));
                case WallpaperType.Clean:
                    return Util.GetEnumLength(typeof(CleanTypes));
                case WallpaperType.Lowpoly:
                    return Util.GetEnumLength(typeof(LowpolyTypes));
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static WallpaperOptions CreateOptions(CreateType create, WallpaperType wallpaprType)
        {
            // Interpolating the enum yields its name, so for Exotic the keys are
            // "ExoticLoveCategory", "ExoticLoveDesign", "ExoticCategory" and "ExoticSubCategory".
            string lovePrefName = $"{wallpaprType}LoveCategory";
            string loveDesignPrefName = $"{wallpaprType}LoveDesign";
            bool loveCategory = AppSettings.RetriveBool(lovePrefName);
            // The previous design is kept when refreshing colors or when the user loves the
            // design, but only if a subcategory was saved before; stored subcategories are drawn
            // starting at 1, so 0 means none yet.
            bool sameDesign = ((create == CreateType.RefreshColors) || AppSettings.RetriveBool(loveDesignPrefName)) && AppSettings.RetriveInt($"{wallpaprType}SubCategory") > 0;
            string categoryPrefName = $"{wallpaprType}Category";
            string subcategoryPrefName = $"{wallpaprType}SubCategory";
            int categoryPref;
            int subcategoryPref;
            // A saved category is reused when either the category or the design is kept; only
            // otherwise is a new one drawn and persisted.
            if (loveCategory)
            {
                categoryPref = AppSettings.RetriveInt(categoryPrefName);
            }
            else if (sameDesign)
            {
                categoryPref = AppSettings.RetriveInt(categoryPrefName);
            }
            else
            {
                categoryPref = RandomValues.RandInt(0, GetUpperBound(wallpaprType));
                AppSettings.SaveInt(categoryPrefName, categoryPref);
            }

            if (sameDesign)
            {
                subcategoryPref = AppSettings.RetriveInt(subcategoryPrefName);
            }
            else
            {
                int totalSubcategories = TotalSubcategories(categoryPref, wallpaprType);
                // Drawn from 1 with total + 1 as the upper argument; for a category whose total is
                // 5 the call is RandInt(1, 6).
                subcategoryPref = RandomValues.RandInt(1, totalSubcategories + 1);
                AppSettings.SaveInt(subcategoryPrefName, subcategoryPref);
            }

            return new WallpaperOptions
            {
                Category = categoryPref,
                SubCategory = subcategoryPref,
                SameDesign = sameDesign
            };
        }

        /// <summary>
        /// Casts the category number back to the type's enum and finds the WallpaperAnalytics entry
        /// whose Name equals that member's name, so enum names and entry names must match exactly.
        /// </summary>
        private static int TotalSubcategories(int category, WallpaperType wallpaperType)
        {
            switch (wallpaperType)
            {
                case WallpaperType.Exotic:
                    return WallpaperAnalytics.ExoticSubcategories.Find(sc => sc.Name == ((ExoticTypes)category).ToString()).Total;
                case WallpaperType.Material:
                    return WallpaperAnalytics.MaterialSubcategories.Find(sc => sc.Name == ((MaterialTypes)category).ToString()).Total;
                case WallpaperType.Nature:
                    return WallpaperAnalytics.NatureSubcategories.Find(sc => sc.Name == ((NatureTypes)category).ToString()).Total;
                case WallpaperType.Cities:
                    return WallpaperAnalytics.CitiesSubcategories.Find(sc => sc.Name == ((CitiesTypes)category).ToString()).Total;
                case WallpaperType.Habijabi:
                    return WallpaperAnalytics.HabijabiSubcategories.Find(sc => sc.Name == ((HabijabiTypes)category).ToString()).Total;
                case WallpaperType.Clean:
                    return WallpaperAnalytics.CleanSubcategories.Find(sc => sc.Name == ((CleanTypes)category).ToString()).Total;
                case WallpaperType.Lowpoly:
                    return WallpaperAnalytics.LowpolySubcategories.Find(sc => sc.Name == ((LowpolyTypes)category).ToString()).Total;
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }
    }
}
