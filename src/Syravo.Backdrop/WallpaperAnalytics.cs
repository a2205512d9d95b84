/*
 * Fixed tables listing, for each wallpaper category, its subcategory names with an integer Total
 * per subcategory. Each property builds a new list on every read, so a caller can change the
 * returned list without affecting later reads. Names come from enum member names through ToString,
 * so renaming an enum member changes the text returned here.
 */
using System.Collections.Generic;

namespace Syravo.Backdrop
{
    public static class WallpaperAnalytics
    {
        /// <summary>
        /// Five subcategories whose totals sum to 50.
        /// </summary>
        public static List<SubCategoryCount> ExoticSubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = ExoticTypes.Glasses.ToString(), Total = 10 },
                new SubCategoryCount() { Name = ExoticTypes.Nature.ToString(), Total = 7 },
                new SubCategoryCount() { Name = ExoticTypes.Objects.ToString(), Total = 9 },
                new SubCategoryCount() { Name = ExoticTypes.PartedCircles.ToString(), Total = 14 },
                new SubCategoryCount() { Name = ExoticTypes.Techy.ToString(), Total = 10 },
            };

        /// <summary>
        /// Four subcategories of 5 each, summing to 20.
        /// </summary>
        public static List<SubCategoryCount> HabijabiSubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = HabijabiTypes.Circle.ToString(), Total = 5 },
                new SubCategoryCount() { Name = HabijabiTypes.Polygon.ToString(), Total = 5 },
                new SubCategoryCount() { Name = HabijabiTypes.Rect.ToString(), Total = 5 },
                new SubCategoryCount() { Name = HabijabiTypes.Star.ToString(), Total = 5 },
            };

        /// <summary>
        /// Two subcategories, totals 7 and 2, summing to 9.
        /// </summary>
        public static List<SubCategoryCount> CleanSubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = CleanTypes.Gradients.ToString(), Total = 7 },
                new SubCategoryCount() { Name = CleanTypes.Others.ToString(), Total = 2 },
            };

        /// <summary>
        /// Two subcategories of 6 each, summing to 12.
        /// </summary>
        public static List<SubCategoryCount> LowpolySubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = LowpolyTypes.Gradients.ToString(), Total = 6 },
                new SubCategoryCount() { Name = LowpolyTypes.Others.ToString(), Total = 6 },
            };

        /// <summary>
        /// Three subcategories summing to 16.
        /// </summary>
        public static List<SubCategoryCount> NatureSubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = NatureTypes.Hills.ToString(), Total = 7 },
                new SubCategoryCount() { Name = NatureTypes.Sea.ToString(), Total = 5 },
                new SubCategoryCount() { Name = NatureTypes.Desert.ToString(), Total = 4 },
            };

        /// <summary>
        /// Two subcategories summing to 10.
        /// </summary>
        public static List<SubCategoryCount> CitiesSubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = CitiesTypes.CityLine.ToString(), Total = 3 },
                new SubCategoryCount() { Name = CitiesTypes.CityOthers.ToString(), Total = 7 },
            };

        /// <summary>
        /// Five subcategories whose totals sum to 38.
        /// </summary>
        public static List<SubCategoryCount> MaterialSubcategories => new List<SubCategoryCount>()
            {
                new SubCategoryCount() { Name = MaterialTypes.AmShaped.ToString(), Total = 8 },
                new SubCategoryCount() { Name = MaterialTypes.EuShaped.ToString(), Total = 10 },
                new SubCategoryCount() { Name = MaterialTypes.Housy.ToString(), Total = 10 },
                new SubCategoryCount() { Name = MaterialTypes.KeShaped.ToString(), Total = 5 },
                new SubCategoryCount() { Name = MaterialTypes.Stacked.ToString(), Total = 5 },

            };

    }
}
