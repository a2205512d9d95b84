namespace Syravo.Controls
{
	// The resources of Syravo.Controls (its Resources/): the Viewer's attributes and its ripple.
	public partial class Resource
	{
		public partial class Attribute
		{
			public const int clickAction = 0x7f21000d;
			public const int cornerRadius = 0x7f21000e;
		}

		public partial class Drawable
		{
			/// <summary>
			/// Init sets this as the Viewer's foreground in SetPreview mode.
			/// </summary>
			public const int round_ripple = 0x7f21000f;
		}

		public partial class Styleable
		{
			/// <summary>
			/// The _clickAction and _cornerRadius constants are positions in this array; reordering
			/// the array means changing them too.
			/// </summary>
			public static int[] Viewer = new int[] { Attribute.clickAction, Attribute.cornerRadius };
			public const int Viewer_clickAction = 0;
			public const int Viewer_cornerRadius = 1;
		}
	}
}
