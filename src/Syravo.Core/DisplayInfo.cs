/*
 * Captures the real pixel size of the first display once, at construction, and exposes it through
 * getters and save methods that write the size, the height-to-width ratio and an activity's root
 * content view size into AppSettings. Each save method returns the same instance, so after
 * construction the calls can be chained in any order.
 */
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Hardware.Display;
using Android.Runtime;
using Android.Views;
using Syravo.Auxiliary;

namespace Syravo.Core
{
    public class DisplayInfo
    {
        private readonly int _height;
        private readonly int _widht;
        
        public DisplayInfo()
        {
            Point size = new Point();
			// GetRealSize reports the full panel size, including areas covered by system bars, not
			// just the app's usable area.
			DisplayManager displayManager = Application.Context.GetSystemService("display").JavaCast<DisplayManager>();
			displayManager.GetDisplays().First().GetRealSize(size);		
            _height = size.Y;
            _widht = size.X;
        }

		public int GetHight()
		{
			return _height;
		}

		public int GetWidth()
		{
			return _widht;
		}

        public DisplayInfo SaveDimensionValues()
        {
            AppSettings.SaveInt("Height",_height);
            AppSettings.SaveInt("Width",_widht);
            return this;
        }

        public DisplayInfo SaveDisplayRatio()
        {
			// Height over width as floats, e.g. 2340 / 1080 gives about 2.1667; a portrait display
			// gives a value above 1.
			float ratio = ((float)_height) /((float) _widht);
            AppSettings.SaveFloat(SettingKeys.DisplayRatio, ratio);
            return this;
        }

		public DisplayInfo SaveRootViewDimens(Activity activity)
		{			
			// Width and Height come from the last layout pass, so calling this before the content
			// view is laid out stores zeros.
			ViewGroup rootView = activity.FindViewById<ViewGroup>(Android.Resource.Id.Content);

			AppSettings.SaveInt(SettingKeys.RootViewWidth,rootView.Width);
			AppSettings.SaveInt(SettingKeys.RootViewHeight,rootView.Height);

			return this;
		}
		
	}
}
