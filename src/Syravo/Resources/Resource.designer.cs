#pragma warning disable 1591

namespace Syravo
{
	public partial class Resource
	{
		public partial class Dimension
		{
			// aapt resource value: 0x7f290000
			public const int card_view_corner_radius = 2133393408;
		}

		public partial class Id
		{
			// aapt resource value: 0x7f290001
			public const int _progresBar = 2133393409;

			// aapt resource value: 0x7f290002
			public const int action_editWallpaper = 2133393410;

			// aapt resource value: 0x7f290003
			public const int action_history = 2133393411;

			// aapt resource value: 0x7f290004
			public const int action_setWalpaper = 2133393412;

			// aapt resource value: 0x7f290005
			public const int action_settings = 2133393413;

			// aapt resource value: 0x7f290006
			public const int action_upgrade = 2133393414;

			// aapt resource value: 0x7f290007
			public const int fabCreateWallpaper = 2133393415;

			// aapt resource value: 0x7f290008
			public const int homeHost = 2133393416;

			// aapt resource value: 0x7f290009
			public const int ivHomePreview = 2133393417;

			// aapt resource value: 0x7f29000a
			public const int titleBar = 2133393418;

			// aapt resource value: 0x7f29000b
			public const int toolBar = 2133393419;
		}

		public partial class Layout
		{
			// aapt resource value: 0x7f29000c
			public const int activity_main = 2133393420;
		}

		public partial class Menu
		{
			// aapt resource value: 0x7f29000d
			public const int menu_main = 2133393421;
		}

		public partial class String
		{
			// aapt resource value: 0x7f29000e
			public const int Transition_PreView = 2133393422;

			// aapt resource value: 0x7f29000f
			public const int action_edit = 2133393423;

			// aapt resource value: 0x7f290010
			public const int action_history = 2133393424;

			// aapt resource value: 0x7f290011
			public const int action_set_wallpaper = 2133393425;

			// aapt resource value: 0x7f290012
			public const int action_settings = 2133393426;

			// aapt resource value: 0x7f290013
			public const int action_upgrade = 2133393427;
		}
	}
}
#pragma warning restore 1591
