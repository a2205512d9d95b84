/*
 * Shows the per-category settings for one wallpaper category, which is passed as an int argument
 * under EditorCategory. Each ToggleCell is bound to a settings key built from the category's enum
 * name. The second toggle appears only for categories where IsSiblingEnable is true. Premium
 * categories show a pro marker to users who have not upgraded, and the activity's
 * UpgradeCompleteAction hides that marker. On start the title becomes the category name.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Syravo.Backdrop;
using Syravo.Controls;
using Syravo.Facade;
using Syravo.Monetization;
using System;

namespace Syravo.Editor.Fragments.Editor
{
    public class CategoryToolsFragment : EditorToolFragment
    {
        /// <summary>
        /// Argument key. Callers must store the category as an int cast from WallpaperType.
        /// </summary>
        public const string EditorCategory = "EditorCategory";

        private WallpaperType editorCategory;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.editor_category_tool, container, false);
            // If the argument is absent, -1 is cast to WallpaperType. Arguments itself must be
            // set, or GetInt is called on null.
            editorCategory = (WallpaperType)Arguments.GetInt(EditorCategory, -1);

            // The key is the enum name plus a suffix: a member named X gives "XLoveDesign".
            var keepDesignKey = $"{editorCategory}LoveDesign";

            var keepDesignCell = rootView.FindViewById<ToggleCell>(Resource.Id.ksd_cell);
            keepDesignCell.SettingsKey = keepDesignKey;

            // When this check fails, the keep-style cell keeps whatever visibility the layout
            // gives it and gets no settings key.
            if (editorCategory.IsSiblingEnable())
            {
                var keepStyleKey = $"{editorCategory}LoveCategory";
                var keepStyleCell = rootView.FindViewById<ToggleCell>(Resource.Id.cs_cell);
                keepStyleCell.SettingsKey = keepStyleKey;
                keepStyleCell.Visibility = ViewStates.Visible;
            }

            //Pro indicator
            if (editorCategory.IsPremium() && !UpgradeHelper.HasUpgraded)
            {
                // Assigning UpgradeCompleteAction replaces any action stored before. The stored
                // lambda keeps this fragment's indicator view so it can hide it.
                var proIndicator = rootView.FindViewById<TextView>(Resource.Id.pro_indicator);
                proIndicator.Visibility = ViewStates.Visible;
                ((EditorActivity)Activity).UpgradeCompleteAction = new Action(() =>
                {
                    proIndicator.Visibility = ViewStates.Gone;
                });
            }
            return rootView;
        }

        public override void OnStart()
        {
            base.OnStart();
            // The title is the enum name of the category.
            Singleton.EditorNavigation.ChangeTitle(editorCategory.ToString());
        }
    }
}
