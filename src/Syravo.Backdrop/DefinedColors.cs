/*
 * Reads the bundled asset color_defs.txt again on every call, splits it on semicolons, and returns
 * one trimmed entry, either picked at random or taken by index.
 */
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
			string content;
			using (StreamReader reader = new StreamReader(Application.Context.Assets.Open("color_defs.txt")))
			{
				content = reader.ReadToEnd();
			}

			return content.Split(';');
		}

		public static string GetRandom()
		{
			var colors = Read();
			// The exclusive upper bound keeps the index inside the array; an empty segment after a
			// trailing semicolon can still be picked.
			var randomColorIndex = RandomValues.RandInt(0, colors.Count());
			Log.Debug("Defined Colors",$"Defined color from index - {randomColorIndex}");
			return colors[randomColorIndex].Trim();
		}
		public static string GetColorAt(int index)
		{
			return Read()[index].Trim();
		}
	}
}
