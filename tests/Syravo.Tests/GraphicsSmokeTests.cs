using System;
using System.IO;
using Android;
using Android.Animation;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using SkiaSharp;
using Xunit;

namespace Syravo.Tests
{
    public class GraphicsSmokeTests
    {
        class Listener : Java.Lang.Object, Android.Support.Transitions.Transition.ITransitionListener
        {
            public int Ends;
            public void OnTransitionCancel(Android.Support.Transitions.Transition t) { }
            public void OnTransitionEnd(Android.Support.Transitions.Transition t) { Ends++; }
            public void OnTransitionPause(Android.Support.Transitions.Transition t) { }
            public void OnTransitionResume(Android.Support.Transitions.Transition t) { }
            public void OnTransitionStart(Android.Support.Transitions.Transition t) { }
        }

        static string NewData()
        {
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gsmoke_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string WritePng(string path, int w, int h)
        {
            using var bmp = new SKBitmap(w, h);
            bmp.Erase(SKColors.Red);
            using var data = bmp.Encode(SKEncodedImageFormat.Png, 100);
            File.WriteAllBytes(path, data.ToArray());
            return path;
        }

        [Fact]
        public void Everything()
        {
            var data = NewData();
            var device = new Device("Syravo.Core", data);
            var personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Assert.Equal(System.IO.Path.Combine(data, "Documents"), personal);
            var png = WritePng(System.IO.Path.Combine(personal, "StupWallpaper.png"), 40, 30);

            // decode
            var bitmap = BitmapFactory.DecodeFile(png);
            Assert.Equal(40, bitmap.Width);
            Assert.Equal(30, bitmap.Height);
            var bytes = File.ReadAllBytes(png);
            Assert.Equal(40, BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length).Width);
            Assert.Null(BitmapFactory.DecodeFile(png + ".missing"));
            Assert.Null(BitmapFactory.DecodeByteArray(new byte[] { 1, 2, 3 }, 0, 3));

            // colour
            var c = Color.ParseColor("#ff80ab");
            Assert.Equal(unchecked((int)0xFFFF80AB), (int)c);
            Assert.Equal("#ff80ab", Syravo.Core.ColorExtension.ToHexString(c).Remove(1, 2));
            c.A = 0;
            Assert.Equal(0x80, c.G);
            Assert.Equal(0xff80ab, (int)c & 0xFFFFFF); Assert.Equal(0, c.A);

            // glide
            var ctx = Application.Context;
            var view = new ImageView(ctx);
            bool loaded = false;
            Syravo.Core.ImageLoader.Load(ctx, view, "StupWallpaper.png", true, () => loaded = true);
            Assert.False(loaded);
            device.RunUntilIdle();
            Assert.True(loaded);
            Assert.IsType<BitmapDrawable>(view.Drawable);
            Assert.Contains("StupWallpaper.png", device_ShownFile(view));
            Syravo.Core.ImageLoader.Loadhist(ctx, view, "StupWallpaper.png", 10, 8);
            device.RunUntilIdle();
            Assert.Equal(10, ((BitmapDrawable)view.Drawable).Bitmap.Width);
            Syravo.Core.ImageLoader.ClearGlide(ctx, view);
            Assert.Null(view.Drawable);
            loaded = false;
            Syravo.Core.ImageLoader.Load(ctx, view, "nothere.png", true, () => loaded = true);
            device.RunUntilIdle();
            Assert.True(loaded);
            Assert.Null(view.Drawable);

            // animator
            var v = new View(ctx);
            var anim = ObjectAnimator.OfFloat(v, "alpha", 0.25f);
            anim.StartDelay = 100;
            int ends = 0, starts = 0;
            anim.AnimationStart += (s, e) => starts++;
            anim.AnimationEnd += (s, e) => ends++;
            var t0 = DateTime.UtcNow;
            anim.Start();
            Assert.Equal(0, ends);
            device.RunUntilIdle();
            Assert.True((DateTime.UtcNow - t0).TotalMilliseconds >= 90);
            Assert.Equal(1, ends);
            Assert.Equal(1, starts);
            Assert.Equal(0.25f, v.Alpha);
            ObjectAnimator.OfFloat(v, View.Y, 7f).Start();
            var grad = new GradientDrawable();
            ObjectAnimator.OfFloat(grad, "cornerRadius", 48, 1).Start();
            var va = ValueAnimator.OfInt(0, 120);
            int got = -1;
            va.Update += (s, e) => got = (int)e.Animation.AnimatedValue;
            va.Start();
            var reveal = ViewAnimationUtils.CreateCircularReveal(v, 1, 1, 0, 5);
            bool revealed = false;
            reveal.AnimationEnd += (s, e) => revealed = true;
            reveal.Start();
            v.Animate().SetStartDelay(20).Alpha(0.5f);
            device.RunUntilIdle();
            Assert.Equal(7f, v.TranslationY);
            Assert.Equal(1f, grad.CornerRadius);
            Assert.Equal(120, got);
            Assert.True(revealed);
            Assert.Equal(300, reveal.Duration);
            Assert.Equal(0.5f, v.Alpha);

            // transitions
            var set = new Syravo.Core.SlideAndFadeSupport();
            var child = new Android.Support.Transitions.Fade();
            var l1 = new Listener(); var l2 = new Listener();
            child.AddListener(l2);
            set.AddTransition(child);
            set.AddListener(l1);
            Android.Support.Transitions.TransitionManager.BeginDelayedTransition(new LinearLayout(ctx), set);
            Android.Support.Transitions.TransitionManager.BeginDelayedTransition(new LinearLayout(ctx), null);
            Assert.Equal(0, l1.Ends);
            device.RunUntilIdle();
            Assert.Equal(1, l1.Ends);
            Assert.Equal(1, l2.Ends);

            // wallpaper
            WallpaperManager.GetInstance(ctx).SetBitmap(bitmap);
            Assert.Equal(40, SKBitmap.Decode(device.WallpaperFile).Width);

            // drawable scheduling through the showcase focus ring
            var ring = new Syravo.Showcase.AnimatedFocusDrawable(10, 10, 20);
            ring.Start();
            Assert.True(ring.IsRunning);
            device.RunUntilIdle();
            Assert.False(ring.IsRunning);

            // showcase drawable draws into a bitmap
            var target = Bitmap.CreateBitmap(20, 20, Bitmap.Config.Argb8888);
            var sd = new Syravo.Showcase.ShowcaseDrawable(Color.ParseColor("#5c6bc0"), 5, 50, 50, 50, target, true);
            sd.Bounds = new Rect();
            new Canvas(target).DrawCircle(10, 10, 6, new Paint { Color = Color.ParseColor("#ff8a65"), AntiAlias = true });
            var canvasBitmap = Bitmap.CreateBitmap(100, 100, Bitmap.Config.Argb8888);
            sd.Draw(new Canvas(canvasBitmap));
            sd.SetAlpha(100);
            WallpaperManager.GetInstance(ctx).SetBitmap(canvasBitmap);
            File.Copy(device.WallpaperFile, "/tmp/gsmoke/showcase.png", true);
        }

        static string device_ShownFile(ImageView v)
        {
            return (string)typeof(ImageView).GetField("ShownFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(v);
        }
    }
}
