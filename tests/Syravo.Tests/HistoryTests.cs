using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Facade;
using Syravo.History;
using Syravo.Preview;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.History (issue 7): the currently set wallpaper and the recently created ones, opened from Home.
    public class HistoryTests
    {
        // Home as far as History needs it: it measures its root view as the intro does, and opens History.
        public class HomeActivity : Activity
        {
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                SetContentView(new FrameLayout(this));
                new DisplayInfo().SaveRootViewDimens(this);
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own data folder and
        /// never sees another test's Stup_Bk_* files or settings.
        /// </summary>
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-history-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public HistoryTests()
        {
            _device = new Device("Syravo.History", _data);
            // A static flag, so a set made in an earlier test would otherwise still read as true
            // here.
            VariableInstances.CurrentlySetChanged = false;
            // History on, as the first start leaves it.
            AppSettings.SaveBool(SettingKeys.WallpaperHistory, true);
            AppSettings.SaveInt(SettingKeys.SelectedCategory, (int)WallpaperType.Clean);
            // Home is started first because OpenHistory starts History from the current activity,
            // and both back buttons must return to it.
            _device.Start(new Intent(Application.Context, typeof(HomeActivity)));
        }

        string Personal(string name) => Path.Combine(_data, "Documents", name);

        /// <summary>
        /// Each call keeps one more Stup_Bk_* file: the first is Stup_Bk_0, the next Stup_Bk_1, and
        /// so on. RunUntilIdle lets the queued work finish before the next step reads the files.
        /// </summary>
        void CreateWallpaper()
        {
            new WallpaperClient(null) { WallpaperBound = new WallpaperBound { Width = 360, Height = 640 } }
                .CreateWallpaper(CreateType.Home, false, false);
            _device.RunUntilIdle();
        }

        /// <summary>
        /// Sets the StupWallpaper.png of the latest creation, which History then shows as
        /// StupRecentlySetWallpaper.
        /// </summary>
        Task SetCreatedWallpaperAsync() => new WallpaperClient(null).SetWallpaperAsync(null, "StupWallpaper.png", false);

        void OpenHistory()
        {
            var home = _device.CurrentActivity;
            home.StartActivity(new Intent(home, typeof(HistoryActivity)));
            _device.RunUntilIdle();
        }

        // The files that the views of that id show, in the order of the screen.
        string[] Shown(string id) =>
            Regex.Matches(_device.Screen(), "#" + id + " image=Documents/(\\S+)").Select(m => m.Groups[1].Value).ToArray();

        string ErrorTitle => ((TextView)_device.Find("error_title"))?.Text;

        [Fact]
        public async Task KeptWallpapersShowTheCurrentOneAndTheNewestRecentOnesUpToTheLimit()
        {
            CreateWallpaper();
            await SetCreatedWallpaperAsync();
            // Stup_Bk_1 to Stup_Bk_3 follow, so four are kept against a limit of three and
            // Stup_Bk_0 drops from the list.
            CreateWallpaper();
            CreateWallpaper();
            CreateWallpaper();
            // Settings lowers the limit below the four kept.
            VariableInstances.HistoryLimit = 3;

            OpenHistory();

            Assert.IsType<HistoryActivity>(_device.CurrentActivity);
            Assert.Equal(new[] { "StupRecentlySetWallpaper" }, Shown("historyLastSet"));
            // In list order. The header fills the top of the left column, so item 1 goes top right and item 2 top
            // left: row by row, the newest (Stup_Bk_3) comes first, then Stup_Bk_2, then Stup_Bk_1.
            Assert.Equal(new[] { "Stup_Bk_2", "Stup_Bk_3", "Stup_Bk_1" }, Shown("recentImageView"));
            Assert.Null(ErrorTitle);
        }

        [Fact]
        public void ARecentOneOpensInThePreviewAndOnceSetThereItIsTheCurrentOneBackInHistory()
        {
            CreateWallpaper();
            CreateWallpaper();
            OpenHistory();
            // Nothing has been set yet, so there is no current-one view.
            Assert.Empty(Shown("historyLastSet"));

            // The list is header, Stup_Bk_0, Stup_Bk_1, footer: item 2 is the newest.
            _device.Tap("recentRecyclerView", 2);

            Assert.IsType<PreviewActivity>(_device.CurrentActivity);
            Assert.Equal(new[] { "Stup_Bk_1" }, Shown("viewerPreview"));

            // Setting from the preview copies the bytes into StupRecentlySetWallpaper, as the last
            // assert checks.
            _device.Tap("viewerSet");
            _device.Tap("viewerTitleBack");

            Assert.IsType<HistoryActivity>(_device.CurrentActivity);
            Assert.Equal(new[] { "StupRecentlySetWallpaper" }, Shown("historyLastSet"));
            Assert.Equal(File.ReadAllBytes(Personal("Stup_Bk_1")), File.ReadAllBytes(Personal("StupRecentlySetWallpaper")));
        }

        [Fact]
        public async Task TheCurrentOneOpensInThePreview()
        {
            CreateWallpaper();
            await SetCreatedWallpaperAsync();
            OpenHistory();

            _device.Tap("historyLastSet");

            Assert.IsType<PreviewActivity>(_device.CurrentActivity);
            // The current one opens from its bytes (no file name on the screen): the preview shows it and acts on it.
            Assert.NotNull(((Viewer)_device.Find("viewerPreview")).Drawable);
            // The name goes through the intent extra, since the screen shows no file name for the
            // current one.
            Assert.Equal("StupRecentlySetWallpaper", _device.CurrentActivity.Intent.GetStringExtra(PreviewHelper.ImageName));
        }

        [Fact]
        public void NoWallpaperCreatedYetShowsTheEmptyView()
        {
            OpenHistory();

            Assert.Equal("History is empty!", ErrorTitle);
            Assert.Equal("You haven't created any wallpaper yet.", ((TextView)_device.Find("error_des")).Text);
            // The empty view replaces both the list and the current-one view.
            Assert.Null(_device.Find("recentRecyclerView"));
            Assert.Null(_device.Find("historyLastSet"));
        }

        [Fact]
        public void HistoryTurnedOffShowsTheTurnedOffViewInsteadOfTheKeptWallpapers()
        {
            CreateWallpaper();
            // The Settings switch.
            AppSettings.SaveBool(SettingKeys.WallpaperHistory, false);

            OpenHistory();

            Assert.Equal("History is turned off !", ErrorTitle);
            Assert.Null(_device.Find("recentRecyclerView"));
        }

        [Fact]
        public void BothBackButtonsReturnToHome()
        {
            CreateWallpaper();
            OpenHistory();

            _device.Tap("historyTitleBack");

            Assert.IsType<HomeActivity>(_device.CurrentActivity);

            // Reopened from Home, so the second button is tested on a fresh History screen.
            OpenHistory();

            _device.Tap("recentlyCreatedsecondBack");

            Assert.IsType<HomeActivity>(_device.CurrentActivity);
        }
    }
}
