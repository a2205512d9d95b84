/*
 * Runs one test screen that shows a wallpaper image and reloads it when the WallpaperClient
 * reports completion. OnCreate binds the views, shows the image, sets up the client, and seeds
 * settings and inputs with defaults. Each click stores the typed category and switch state in
 * AppSettings, then asks the client for a sample wallpaper.
 */
using System;
using System.Diagnostics;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Widget;
using Syravo.Core;
using Syravo.Backdrop;
using Syravo.Auxiliary;
using Syravo.Monetization;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using Switch = Android.Widget.Switch;
using Syravo.Facade;

namespace Syravo.Test.Backdrops
{
	[Activity(
		Label = "@string/app_name", MainLauncher = true,
		Theme = "@style/AppTheme.Editor")]
	public class WallpaperActivity : AppCompatActivity
	{
		Button createButton;
		ImageView imageView;
		EditText _inputText;
		EditText input_txt_cat;
		Switch sw_same_des;

		WallpaperClient _wallpaperClient;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Create your application here
			SetContentView(Resource.Layout.activity_wallpaper);

			createButton = FindViewById<Button>(Resource.Id.createBtn);
			imageView = FindViewById<ImageView>(Resource.Id.viewer);
			_inputText = FindViewById<EditText>(Resource.Id.input_txt);
			input_txt_cat = FindViewById<EditText>(Resource.Id.input_txt_cat);
			sw_same_des = FindViewById<Switch>(Resource.Id.sw_same_des);

			ImageLoader.Load(this, imageView, "StupWallpaper.png");
			_wallpaperClient = new WallpaperClient(this){
				OnComplete = OnWallpaperCreated
			};

			createButton.Click += CreateButton_Click;
			UpgradeHelper.HasUpgraded = true;

			// Stores category 3 up front, matching the default text placed in input_txt_cat below.
			AppSettings.SaveInt("SelectedCategory", 3);

			_inputText.Text = "8";
			input_txt_cat.Text = "3";
			sw_same_des.Checked = true;
		}

		private void CreateButton_Click(object sender, EventArgs e)
		{
			// int.Parse throws on empty or non-numeric text, so nothing is saved and no wallpaper
			// is requested.
			int category = int.Parse(input_txt_cat.Text);
			AppSettings.SaveInt("SelectedCategory", category);

			// The key starts with the enum member's name for the category, e.g. 3 maps to
			// WallpaperType's value-3 name; undefined values give "3LoveDesign".
			AppSettings.SaveBool((WallpaperType)category + "LoveDesign", sw_same_des.Checked);
			Stopwatch stopWatch = new Stopwatch();
			Log.Debug("WallpaperActivity", "StopWatch started");
			stopWatch.Start();
			int increment = int.Parse(_inputText.Text);
			Log.Debug("WallpaperActivity", string.Format("StopWatch passed - {0}", stopWatch.ElapsedMilliseconds));

			_wallpaperClient.CreateWallpaper(CreateType.Sample, false, false);

		}

		private void OnWallpaperCreated()
		{
			ImageLoader.Load(this, imageView, "StupWallpaper.png");
		}
	}
}
