namespace Syravo.Editor
{
	public partial class Resource
	{
		public partial class Layout
		{
			public const int layout_editor = 0x7f280000;
			public const int editor_categories = 0x7f280001;
			public const int category_view = 0x7f280002;
			public const int editor_category_tool = 0x7f280003;
			public const int editor_color = 0x7f280004;
			public const int color_view = 0x7f280005;
			public const int layout_color_config = 0x7f280006;
		}

		public partial class Id
		{
			public const int main_layout = 0x7f280007;
			public const int editorPreview = 0x7f280008;
			public const int progress_bar = 0x7f280009;
			public const int editor_content = 0x7f28000a;
			public const int editor_content_title = 0x7f28000b;
			public const int editor_tools_title = 0x7f28000c;
			public const int editor_tools_color = 0x7f28000d;
			public const int editor_tools_back = 0x7f28000e;
			public const int space_vertical = 0x7f28000f;
			public const int editor_tools_next = 0x7f280010;
			public const int editor_tools_frame = 0x7f280011;
			public const int fab_next_button = 0x7f280012;
			public const int hide_editor_button = 0x7f280013;
			public const int category_rv = 0x7f280014;
			public const int category_view = 0x7f280015;
			public const int category_name = 0x7f280016;
			public const int category_pro_icon = 0x7f280017;
			public const int ksd_cell = 0x7f280018;
			public const int cs_cell = 0x7f280019;
			public const int pro_indicator = 0x7f28001a;
			public const int keep_colors = 0x7f28001b;
			public const int color_edit_button = 0x7f28001c;
			public const int color_config_button = 0x7f28001d;
			public const int editor_color_picker = 0x7f28001e;
			public const int colors_rv = 0x7f28001f;
			public const int radio_color_mode = 0x7f280020;
			public const int radio_color_mode_preset = 0x7f280021;
			public const int radio_color_mode_harmonic = 0x7f280022;
			public const int radio_color_mode_random = 0x7f280023;
			public const int colorLightNessSection = 0x7f280024;
			public const int lightnessSelection = 0x7f280025;
		}

		public partial class Dimension
		{
			public const int color_bubble_size = 0x7f280026;
			public const int editor_selection_section_height = 0x7f280027;
			public const int editor_selection_section_height_expanded = 0x7f280028;
		}

		public partial class Color
		{
			public const int accent = 0x7f280029;
		}

		public partial class Drawable
		{
			public const int ic_next = 0x7f28002a;
			public const int ic_refresh = 0x7f28002b;
			public const int editor_preview_background = 0x7f28002c;
		}

		public partial class Array
		{
			public const int color_lightness = 0x7f28002d;
		}
	}
}
