/*
 * Shows the editor categories as a horizontal list and turns a click into navigation to the
 * matching editor tool. The click arguments carry two flags, and they choose between plain
 * navigation, navigation followed by a wallpaper publish, or a no-coins dialog. When the user
 * lacks coins, a rewarded video is preloaded before that dialog opens. On start the fragment sets
 * the shared navigation title to the Category tool.
 */
using Android.OS;
using Android.Support.Transitions;
using Android.Support.V7.Widget;
using Android.Views;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Core;
using Syravo.Monetization;
using System;

namespace Syravo.Editor.Fragments.Editor
{
    public class CategoryFragment : EditorToolFragment
    {
        #region private fields

        private CategoriesAdapter _adapter;

        private RecyclerView.LayoutManager _layoutManager;

        private RecyclerView _recyclerView;

        private View _rootView;

        #endregion private fields

        #region public methods

        /// <summary>
        /// Does nothing once the user has upgraded. Otherwise it builds a VideoMoney for this
        /// context and asks VideoMoney.Instance to load a rewarded video, but only when
        /// CoinHelper.MinBoundReached returns true.
        /// </summary>
        public void InitVideoMoney()
        {
            if (!UpgradeHelper.HasUpgraded)
            {
                var VideoMoney = new VideoMoney(Context);
                if (CoinHelper.MinBoundReached())
                    VideoMoney.Instance.LoadRewardedVideoAd();
            }
        }

        #endregion public methods

        #region protected methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Coming back to this fragment from a later tool slides it in from the top edge.
            ReenterTransition = new Android.Support.Transitions.Slide()
            {
                SlideEdge = (int)GravityFlags.Top
            };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager attaches the returned view to the
            // container itself.
            _rootView = inflater.Inflate(Resource.Layout.editor_categories, container, false);

            _recyclerView = _rootView.FindViewById<RecyclerView>(Resource.Id.category_rv);
            _adapter = new CategoriesAdapter();
            // Every category click runs through OnCategoryCicked, which chooses the next tool.
            _adapter.ItemClicked += OnCategoryCicked;
            _recyclerView.SetAdapter(_adapter);

            // A horizontal list in normal, non-reversed order.
            _layoutManager = new LinearLayoutManager(Context, (int)Android.Widget.Orientation.Horizontal, false);
            _recyclerView.SetLayoutManager(_layoutManager);

            // Item spacing is 16 dp, converted to pixels for the device's density.
            var decor = new HorizontalRecyclerViewDecor(Utility.DipToPixel(Context, 16));
            _recyclerView.AddItemDecoration(decor);
            return _rootView;
        }

        public override void OnStart()
        {
            base.OnStart();
            Singleton.EditorNavigation.ChangeTitle(EditorTool.Category);
        }

        #endregion protected methods

        #region private methods

        /// <summary>
        /// The routing works like this. With neither flag set, it only navigates. With only
        /// SelectionChanged set, it navigates and passes a callback that publishes the wallpaper.
        /// With NoCoinsDialogue set it never navigates, whatever SelectionChanged says.
        /// </summary>
        private void OnCategoryCicked(object sender, CategoryClickedArgs e)
        {
            // The category string is parsed as an EditorTool name and the success result is
            // ignored. If no member matches, nextTool keeps the enum's default value.
            System.Enum.TryParse<EditorTool>(e.SelectedCateory, out var nextTool);
            if (!e.SelectionChanged && !e.NoCoinsDialogue)
            {
                Singleton.EditorNavigation.Navigate(nextTool);
            }
            else if (e.SelectionChanged && !e.NoCoinsDialogue)
            {
                // The callback casts the host activity to EditorActivity and publishes through its
                // WallpaperUpdater.
                Singleton.EditorNavigation.Navigate(nextTool, () =>
                {
                    ((EditorActivity)Activity).WallpaperUpdater.Publish();
                });
            }
            else if (e.NoCoinsDialogue)
            {
                // The rewarded video starts loading before the dialog is shown.
                InitVideoMoney();
                {
                    try
                    {
                        var dialog = new NoCoinsDialog();
                        // The cast requires the context to be an AppCompatActivity, because the
                        // dialog goes on its support fragment manager under the dialog's own Tag.
                        dialog.Show(((Android.Support.V7.App.AppCompatActivity)Context).SupportFragmentManager, dialog.Tag);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }
        }

        #endregion private methods
    }
}
