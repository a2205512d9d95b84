/*
 * Runs the home tutorial as a chain of four ShowcaseView spotlights, each created in the previous
 * one's Dismissed handler. The views come in the order create, edit, set and preview. The last
 * dismissal records HowToStatus.HomeHowToShown and then invokes OnShowcaseComplete. The controls
 * array must hold at least four views, indexed 0 through 3.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Transitions;
using Android.Views;
using Debug = System.Diagnostics.Debug;
using Syravo.Showcase;
using System;
using Syravo.Auxiliary;

namespace Syravo
{
    public class HomeShowcases
    {
        private readonly Context _context;
        /// <summary>
        /// Stored as given; index 0 is the FAB, 1 and 2 are toolbar action views, and 3 is the
        /// preview image.
        /// </summary>
        private readonly View[] _controls;
        /// <summary>
        /// Invoked once, after the fourth spotlight is dismissed.
        /// </summary>
        public Action OnShowcaseComplete;

        public HomeShowcases(Context context, View[] views)
        {
            _context = context;
            _controls = views;
        }

        /// <summary>
        /// Showing through RunOnUiThread lets this be called from any thread, but the cast requires
        /// the context to be an Activity.
        /// </summary>
        public void StartNormalShowCase()
        {
            var fabShowCase = new ShowcaseView(_context, _controls[0], 0.0f)
            {
                Title = HomeTutStrings.CreateTutTitle,
                Description = HomeTutStrings.CreateTutDes,
                Color = Color.ParseColor("#ff80ab"),
                ContentTransition = true,
                RevealDuration = 500
            };
            ((Activity)_context).RunOnUiThread(() =>
            {
                fabShowCase.Show();
            });

            fabShowCase.Dismissed += OnFabShowCaseDismissed;
        }

        private void OnFabShowCaseDismissed(object sender, EventArgs e)
        {
            // The second spotlight targets _controls[1] with the edit texts; each step subscribes
            // to Dismissed to start the next.
            var editShowcase = new ShowcaseView(_context, _controls[1], 0.0f)
            {
                Title = HomeTutStrings.EditTutTitle,
                Description = HomeTutStrings.EditTutDes,
                Color = Color.ParseColor("#5c6bc0"),
                ContentTransition = true,
                RevealDuration = 500
            };

            editShowcase.Show();
            editShowcase.Dismissed += EditShowcase_Dismissed;
        }

        private void EditShowcase_Dismissed(object sender, EventArgs e)
        {
            var setShowCase = new ShowcaseView(_context, _controls[2], 0.0f)
            {
                Title = HomeTutStrings.SetTutTitle,
                Description = HomeTutStrings.SetTutDes,
                Color = Color.ParseColor("#ff8a65"),
                ContentTransition = true,
                RevealDuration = 500
            };

            setShowCase.Show();
            setShowCase.Dismissed += SetShowCase_Dismissed;
        }

        private void SetShowCase_Dismissed(object sender, EventArgs e)
        {
            // Unlike the earlier steps, the preview spotlight turns off ContentTransition and
            // DrawViewCache.
            var previewShowCase = new ShowcaseView(_context, _controls[3], 0.0f)
            {
                Title = HomeTutStrings.PrevTutTitle,
                Description = HomeTutStrings.PrevTutDes,
                Color = Color.ParseColor("#5c6bc0"),
                ContentTransition = false,
                DrawViewCache = false,
                RevealDuration = 500
            };

            previewShowCase.Show();
            previewShowCase.Dismissed += PreviewShowcase_Dismissed;
        }

        private void PreviewShowcase_Dismissed(object sender, EventArgs e)
        {
            // Recorded here, so a tutorial left before the last step is offered again on a later
            // resume.
            HowToStatus.HomeHowToShown = true;

            OnShowcaseComplete?.Invoke();
        }
    }

    /// <summary>
    /// Title and description pairs for the four spotlights, in showcase order.
    /// </summary>
    public class HomeTutStrings
    {
        public const string CreateTutTitle = "Create Wallpaper";
        public const string CreateTutDes = "Click here to create wallpapers";

        public const string EditTutTitle = "Edit Wallpaper";
        public const string EditTutDes = "Click here to edit wallpaper";

        public const string SetTutTitle = "Set Wallpaper";
        public const string SetTutDes = "Click here to set wallpaper as homescreen";

        public const string PrevTutTitle = "Preview";
        public const string PrevTutDes = "Press and hold image to preview the wallpaper";
    }
}
