/*
 * Gives IDs to ToggleCell's two attributes. Styleable.ToggleCell lists them in order, and the
 * ToggleCell_ constants are their positions in that array, which the attribute lookups read by.
 */
namespace Syravo.Controls
{
	// The resources of the Editor's cells (Resources/values/attrs_editor.xml).
	public partial class Resource
	{
		public partial class Attribute
		{
			public const int cellTitle = 0x7f280100;
			public const int settingsKey = 0x7f280101;
		}

		public partial class Styleable
		{
			public static int[] ToggleCell = new int[] { Attribute.cellTitle, Attribute.settingsKey };
			public const int ToggleCell_cellTitle = 0;
			public const int ToggleCell_settingsKey = 1;
		}
	}
}
