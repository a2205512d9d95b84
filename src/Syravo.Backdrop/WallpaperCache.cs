/*
 * Keeps the choice between a gradient and a solid background in memory, loaded once from
 * AppSettings by the static constructor. The setter marks the value dirty only when it really
 * changes. UpdateGradientSetting writes the value back and clears the mark, so repeated calls save
 * nothing new.
 */
using Syravo.Auxiliary;

namespace Syravo.Backdrop
{
	public static class WallpaperCache
	{
		public const string GradientBackkey = "GradientBack";

		private static bool isChanged;

		private static bool _gradientBackground;

		static WallpaperCache()
		{
			_gradientBackground = AppSettings.RetriveBool(GradientBackkey);
		}

		public static bool GradeintBackground
		{
			get { return _gradientBackground; }
			set
			{
				if (value != _gradientBackground)
				{
					isChanged = true;
					_gradientBackground = value;
				}
			}
		}

		public static void UpdateGradientSetting()
		{
			if (isChanged)
			{
				AppSettings.SaveBool(GradientBackkey, _gradientBackground);
				isChanged = false;
			}
		}
	}
}
