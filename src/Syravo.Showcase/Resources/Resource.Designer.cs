namespace Syravo.Showcase
{
    // The resources of Syravo.Showcase (its Resources/).
    public partial class Resource
    {
        public partial class Dimension
        {
            public const int show_case_view_min_size = 0x7f210014;
            public const int show_case_view_max_size = 0x7f210015;
            public const int show_case_view_content_start_margin = 0x7f210016;
            public const int show_case_view_content_start_margin_rev = 0x7f210017;
            public const int show_case_view_detail_margin = 0x7f210018;
            public const int show_case_view_button_def_margin = 0x7f210019;
            public const int show_case_view_button_margin = 0x7f21001a;
        }

        public partial class Id
        {
            public const int showcase_title_text = 0x7f21001b;
            public const int showcase_description_text = 0x7f21001c;
            public const int showcase_ok_button = 0x7f21001d;
        }

        public partial class Layout
        {
            public const int showcase_layout = 0x7f210010;
            public const int showcase_title = 0x7f210011;
            public const int showcase_description = 0x7f210012;
            public const int showcase_button = 0x7f210013;
        }
    }
}
