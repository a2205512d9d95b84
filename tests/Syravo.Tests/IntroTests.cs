/*
 * Starts IntroActivity with the intro type passed as the enum's name and counts, through the
 * static IntroHelper hooks, how often the prestart step and intro completion run. The hooks are
 * set for each test and cleared in Dispose, because they are static and would otherwise reach the
 * next test.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Intro;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Intro (issue 8): the first-launch welcome and the change log of a new version.
    public class IntroTests : IDisposable
    {
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-intro-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;
        int _completed, _prestarts;

        public IntroTests()
        {
            _device = new Device("Syravo.Intro", _data);
            // what the app's start hands the intro
            IntroHelper.OnPrestart = onFinished => { _prestarts++; onFinished(); };
            IntroHelper.IntroCompleted = (s, e) => _completed++;
        }

        public void Dispose()
        {
            IntroHelper.OnPrestart = null;
            IntroHelper.IntroCompleted = null;
        }

        void StartIntro(IntroHelper.IntroType type)
        {
            var intent = new Intent(Application.Context, typeof(IntroActivity));
            // The type is passed as a string, the enum's name, such as Complete.
            intent.PutExtra("IntroType", type.ToString());
            _device.Start(intent);
        }

        [Fact]
        public void TheFirstLaunchIntroRecordsTheUserAndOpensTheApp()
        {
            StartIntro(IntroHelper.IntroType.Complete);

            _device.Tap("onboard_skip");

            Assert.Equal(1, _prestarts);
            Assert.Equal(1, _completed);
            Assert.Equal((int)UserType.Start, AppSettings.RetriveInt(SettingKeys.UserType));
            Assert.Equal(VersionInfo.CurrentVersion.Version, AppSettings.RetriveInt(SettingKeys.ApplicationVersion));
            // A nonzero width shows that the intro also saved the screen size.
            Assert.NotEqual(0, AppSettings.RetriveInt(SettingKeys.Width));
        }

        [Fact]
        public void TheChangeLogShowsWhatsNewThenOpensTheApp()
        {
            StartIntro(IntroHelper.IntroType.ChangeLog);
            // In change-log mode the skip button first opens the change log, and only a second tap
            // completes the intro.
            Assert.Equal("Change log", ((Button)_device.Find("onboard_skip")).Text);

            _device.Tap("onboard_skip");

            var screen = _device.Screen();
            foreach (var feature in VersionInfo.CurrentVersion.NewFeatures)
                Assert.Contains(feature.Title, screen);
            Assert.Equal(0, _completed);

            _device.Tap("onboard_skip");

            Assert.Equal(1, _completed);
            Assert.Equal(VersionInfo.CurrentVersion.Version, AppSettings.RetriveInt(SettingKeys.ApplicationVersion));
            // The change log marks the user New, where the first-launch intro marks Start.
            Assert.Equal((int)UserType.New, AppSettings.RetriveInt(SettingKeys.UserType));
        }
    }
}
