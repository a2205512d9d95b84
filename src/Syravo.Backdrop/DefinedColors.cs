using System.IO;
using System.Linq;
using Android.App;
using Android.Util;

namespace Syravo.Backdrop
{
	public class DefinedColors
	{
		private static string[] Read()
		{
			string loadedArray;
			using (StreamReader reader = new StreamReader(Application.Context.Assets.Open("color_defs.txt")))
			{
				loadedArray = reader.ReadToEnd();
			}

			var split = loadedArray.Split(';');
			return split;
		}

		public static string GetRandom()
		{
			var read = Read();
			var randomColorIndex = RandomValues.RandInt(0, read.Count());
			Log.Debug("Defined Colors",$"Defined color from index - {randomColorIndex}");
			return read[randomColorIndex].Trim();
		}
		public static string GetColorAt(int index)
		{
			return Read()[index].Trim();
		}
	}
}
