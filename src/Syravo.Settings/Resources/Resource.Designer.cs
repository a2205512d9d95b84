#pragma warning disable 1591

namespace Syravo.Settings
{
	public partial class Resource
	{
		
		public class Id
		{
			
			// aapt resource value: 0x7f0c0032
			public static int ALT = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public static int CTRL = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public static int FUNCTION = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public static int META = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public static int SHIFT = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public static int SYM = 2131492919;
			
			// aapt resource value: 0x7f0c00a6
			public static int action0 = 2131493030;
			
			// aapt resource value: 0x7f0c007c
			public static int action_bar = 2131492988;
			
			// aapt resource value: 0x7f0c0001
			public static int action_bar_activity_content = 2131492865;
			
			// aapt resource value: 0x7f0c007b
			public static int action_bar_container = 2131492987;
			
			// aapt resource value: 0x7f0c0077
			public static int action_bar_root = 2131492983;
			
			// aapt resource value: 0x7f0c0002
			public static int action_bar_spinner = 2131492866;
			
			// aapt resource value: 0x7f0c005b
			public static int action_bar_subtitle = 2131492955;
			
			// aapt resource value: 0x7f0c005a
			public static int action_bar_title = 2131492954;
			
			// aapt resource value: 0x7f0c00a3
			public static int action_container = 2131493027;
			
			// aapt resource value: 0x7f0c007d
			public static int action_context_bar = 2131492989;
			
			// aapt resource value: 0x7f0c00aa
			public static int action_divider = 2131493034;
			
			// aapt resource value: 0x7f0c00a4
			public static int action_image = 2131493028;
			
			// aapt resource value: 0x7f0c0003
			public static int action_menu_divider = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public static int action_menu_presenter = 2131492868;
			
			// aapt resource value: 0x7f0c0079
			public static int action_mode_bar = 2131492985;
			
			// aapt resource value: 0x7f0c0078
			public static int action_mode_bar_stub = 2131492984;
			
			// aapt resource value: 0x7f0c005c
			public static int action_mode_close_button = 2131492956;
			
			// aapt resource value: 0x7f0c00a5
			public static int action_text = 2131493029;
			
			// aapt resource value: 0x7f0c00b3
			public static int actions = 2131493043;
			
			// aapt resource value: 0x7f0c005d
			public static int activity_chooser_view_content = 2131492957;
			
			// aapt resource value: 0x7f0c0027
			public static int add = 2131492903;
			
			// aapt resource value: 0x7f0c0070
			public static int alertTitle = 2131492976;
			
			// aapt resource value: 0x7f0c0052
			public static int all = 2131492946;
			
			// aapt resource value: 0x7f0c0038
			public static int always = 2131492920;
			
			// aapt resource value: 0x7f0c0056
			public static int @async = 2131492950;
			
			// aapt resource value: 0x7f0c0044
			public static int auto = 2131492932;
			
			// aapt resource value: 0x7f0c002f
			public static int beginning = 2131492911;
			
			// aapt resource value: 0x7f0c0057
			public static int blocking = 2131492951;
			
			// aapt resource value: 0x7f0c003d
			public static int bottom = 2131492925;
			
			// aapt resource value: 0x7f0c00c0
			public static int btn_redeem = 2131493056;
			
			// aapt resource value: 0x7f0c0063
			public static int buttonPanel = 2131492963;
			
			// aapt resource value: 0x7f0c00a7
			public static int cancel_action = 2131493031;
			
			// aapt resource value: 0x7f0c0045
			public static int center = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public static int center_horizontal = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public static int center_vertical = 2131492935;
			
			// aapt resource value: 0x7f0c0073
			public static int checkbox = 2131492979;
			
			// aapt resource value: 0x7f0c00af
			public static int chronometer = 2131493039;
			
			// aapt resource value: 0x7f0c004e
			public static int clip_horizontal = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public static int clip_vertical = 2131492943;
			
			// aapt resource value: 0x7f0c00c8
			public static int close_btn = 2131493064;
			
			// aapt resource value: 0x7f0c0039
			public static int collapseActionView = 2131492921;
			
			// aapt resource value: 0x7f0c0092
			public static int container = 2131493010;
			
			// aapt resource value: 0x7f0c0066
			public static int contentPanel = 2131492966;
			
			// aapt resource value: 0x7f0c00c9
			public static int content_holder = 2131493065;
			
			// aapt resource value: 0x7f0c00bd
			public static int content_host = 2131493053;
			
			// aapt resource value: 0x7f0c0093
			public static int coordinator = 2131493011;
			
			// aapt resource value: 0x7f0c00cc
			public static int cost_tv = 2131493068;
			
			// aapt resource value: 0x7f0c006d
			public static int custom = 2131492973;
			
			// aapt resource value: 0x7f0c006c
			public static int customPanel = 2131492972;
			
			// aapt resource value: 0x7f0c007a
			public static int decor_content_parent = 2131492986;
			
			// aapt resource value: 0x7f0c0060
			public static int default_activity_button = 2131492960;
			
			// aapt resource value: 0x7f0c0095
			public static int design_bottom_sheet = 2131493013;
			
			// aapt resource value: 0x7f0c009c
			public static int design_menu_item_action_area = 2131493020;
			
			// aapt resource value: 0x7f0c009b
			public static int design_menu_item_action_area_stub = 2131493019;
			
			// aapt resource value: 0x7f0c009a
			public static int design_menu_item_text = 2131493018;
			
			// aapt resource value: 0x7f0c0099
			public static int design_navigation_view = 2131493017;
			
			// aapt resource value: 0x7f0c0020
			public static int disableHome = 2131492896;
			
			// aapt resource value: 0x7f0c007e
			public static int edit_query = 2131492990;
			
			// aapt resource value: 0x7f0c00c3
			public static int email = 2131493059;
			
			// aapt resource value: 0x7f0c0030
			public static int end = 2131492912;
			
			// aapt resource value: 0x7f0c00b5
			public static int end_padder = 2131493045;
			
			// aapt resource value: 0x7f0c003f
			public static int enterAlways = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public static int enterAlwaysCollapsed = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public static int exitUntilCollapsed = 2131492929;
			
			// aapt resource value: 0x7f0c005e
			public static int expand_activities_button = 2131492958;
			
			// aapt resource value: 0x7f0c0072
			public static int expanded_menu = 2131492978;
			
			// aapt resource value: 0x7f0c00d3
			public static int features_rv = 2131493075;
			
			// aapt resource value: 0x7f0c0050
			public static int fill = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public static int fill_horizontal = 2131492945;
			
			// aapt resource value: 0x7f0c0048
			public static int fill_vertical = 2131492936;
			
			// aapt resource value: 0x7f0c0054
			public static int @fixed = 2131492948;
			
			// aapt resource value: 0x7f0c0058
			public static int forever = 2131492952;
			
			// aapt resource value: 0x7f0c000a
			public static int ghost_view = 2131492874;
			
			// aapt resource value: 0x7f0c00c7
			public static int header_image_host = 2131493063;
			
			// aapt resource value: 0x7f0c0005
			public static int home = 2131492869;
			
			// aapt resource value: 0x7f0c0021
			public static int homeAsUp = 2131492897;
			
			// aapt resource value: 0x7f0c00c6
			public static int host = 2131493062;
			
			// aapt resource value: 0x7f0c008e
			public static int host_frame = 2131493006;
			
			// aapt resource value: 0x7f0c0062
			public static int icon = 2131492962;
			
			// aapt resource value: 0x7f0c00b6
			public static int icon_frame = 2131493046;
			
			// aapt resource value: 0x7f0c00b4
			public static int icon_group = 2131493044;
			
			// aapt resource value: 0x7f0c003a
			public static int ifRoom = 2131492922;
			
			// aapt resource value: 0x7f0c005f
			public static int image = 2131492959;
			
			// aapt resource value: 0x7f0c00b0
			public static int info = 2131493040;
			
			// aapt resource value: 0x7f0c00bf
			public static int input_coupon = 2131493055;
			
			// aapt resource value: 0x7f0c00be
			public static int input_layout_coupon = 2131493054;
			
			// aapt resource value: 0x7f0c0059
			public static int italic = 2131492953;
			
			// aapt resource value: 0x7f0c0000
			public static int item_touch_helper_previous_elevation = 2131492864;
			
			// aapt resource value: 0x7f0c0091
			public static int largeLabel = 2131493009;
			
			// aapt resource value: 0x7f0c0049
			public static int left = 2131492937;
			
			// aapt resource value: 0x7f0c0017
			public static int line1 = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public static int line3 = 2131492888;
			
			// aapt resource value: 0x7f0c00b8
			public static int list = 2131493048;
			
			// aapt resource value: 0x7f0c001d
			public static int listMode = 2131492893;
			
			// aapt resource value: 0x7f0c0061
			public static int list_item = 2131492961;
			
			// aapt resource value: 0x7f0c00c4
			public static int loader_layout = 2131493060;
			
			// aapt resource value: 0x7f0c009e
			public static int mainLayout = 2131493022;
			
			// aapt resource value: 0x7f0c00d2
			public static int mainTitleText = 2131493074;
			
			// aapt resource value: 0x7f0c00d5
			public static int masked = 2131493077;
			
			// aapt resource value: 0x7f0c00a9
			public static int media_actions = 2131493033;
			
			// aapt resource value: 0x7f0c00c5
			public static int message = 2131493061;
			
			// aapt resource value: 0x7f0c0031
			public static int middle = 2131492913;
			
			// aapt resource value: 0x7f0c0053
			public static int mini = 2131492947;
			
			// aapt resource value: 0x7f0c0028
			public static int multiply = 2131492904;
			
			// aapt resource value: 0x7f0c0098
			public static int navigation_header_container = 2131493016;
			
			// aapt resource value: 0x7f0c003b
			public static int never = 2131492923;
			
			// aapt resource value: 0x7f0c0022
			public static int none = 2131492898;
			
			// aapt resource value: 0x7f0c001e
			public static int normal = 2131492894;
			
			// aapt resource value: 0x7f0c00b2
			public static int notification_background = 2131493042;
			
			// aapt resource value: 0x7f0c00ac
			public static int notification_main_column = 2131493036;
			
			// aapt resource value: 0x7f0c00ab
			public static int notification_main_column_container = 2131493035;
			
			// aapt resource value: 0x7f0c004c
			public static int parallax = 2131492940;
			
			// aapt resource value: 0x7f0c0065
			public static int parentPanel = 2131492965;
			
			// aapt resource value: 0x7f0c000b
			public static int parent_matrix = 2131492875;
			
			// aapt resource value: 0x7f0c004d
			public static int pin = 2131492941;
			
			// aapt resource value: 0x7f0c00cb
			public static int pro_rv = 2131493067;
			
			// aapt resource value: 0x7f0c00a0
			public static int progressBar = 2131493024;
			
			// aapt resource value: 0x7f0c0006
			public static int progress_circular = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public static int progress_horizontal = 2131492871;
			
			// aapt resource value: 0x7f0c0075
			public static int radio = 2131492981;
			
			// aapt resource value: 0x7f0c00a1
			public static int reedem_coupon_section = 2131493025;
			
			// aapt resource value: 0x7f0c00cd
			public static int restore_rl = 2131493069;
			
			// aapt resource value: 0x7f0c00ce
			public static int restore_tv = 2131493070;
			
			// aapt resource value: 0x7f0c004a
			public static int right = 2131492938;
			
			// aapt resource value: 0x7f0c00b1
			public static int right_icon = 2131493041;
			
			// aapt resource value: 0x7f0c00ad
			public static int right_side = 2131493037;
			
			// aapt resource value: 0x7f0c000c
			public static int save_image_matrix = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public static int save_non_transition_alpha = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public static int save_scale_type = 2131492878;
			
			// aapt resource value: 0x7f0c0029
			public static int screen = 2131492905;
			
			// aapt resource value: 0x7f0c0042
			public static int scroll = 2131492930;
			
			// aapt resource value: 0x7f0c006b
			public static int scrollIndicatorDown = 2131492971;
			
			// aapt resource value: 0x7f0c0067
			public static int scrollIndicatorUp = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public static int scrollView = 2131492968;
			
			// aapt resource value: 0x7f0c0055
			public static int scrollable = 2131492949;
			
			// aapt resource value: 0x7f0c0080
			public static int search_badge = 2131492992;
			
			// aapt resource value: 0x7f0c007f
			public static int search_bar = 2131492991;
			
			// aapt resource value: 0x7f0c0081
			public static int search_button = 2131492993;
			
			// aapt resource value: 0x7f0c0086
			public static int search_close_btn = 2131492998;
			
			// aapt resource value: 0x7f0c0082
			public static int search_edit_frame = 2131492994;
			
			// aapt resource value: 0x7f0c0088
			public static int search_go_btn = 2131493000;
			
			// aapt resource value: 0x7f0c0083
			public static int search_mag_icon = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public static int search_plate = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public static int search_src_text = 2131492997;
			
			// aapt resource value: 0x7f0c0089
			public static int search_voice_btn = 2131493001;
			
			// aapt resource value: 0x7f0c00b9
			public static int seekbar = 2131493049;
			
			// aapt resource value: 0x7f0c00ba
			public static int seekbar_value = 2131493050;
			
			// aapt resource value: 0x7f0c008a
			public static int select_dialog_listview = 2131493002;
			
			// aapt resource value: 0x7f0c008d
			public static int settings_background = 2131493005;
			
			// aapt resource value: 0x7f0c0074
			public static int shortcut = 2131492980;
			
			// aapt resource value: 0x7f0c0023
			public static int showCustom = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public static int showHome = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public static int showTitle = 2131492901;
			
			// aapt resource value: 0x7f0c0090
			public static int smallLabel = 2131493008;
			
			// aapt resource value: 0x7f0c0097
			public static int snackbar_action = 2131493015;
			
			// aapt resource value: 0x7f0c0096
			public static int snackbar_text = 2131493014;
			
			// aapt resource value: 0x7f0c0043
			public static int snap = 2131492931;
			
			// aapt resource value: 0x7f0c0064
			public static int spacer = 2131492964;
			
			// aapt resource value: 0x7f0c00b7
			public static int spinner = 2131493047;
			
			// aapt resource value: 0x7f0c0008
			public static int split_action_bar = 2131492872;
			
			// aapt resource value: 0x7f0c002a
			public static int src_atop = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public static int src_in = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public static int src_over = 2131492908;
			
			// aapt resource value: 0x7f0c004b
			public static int start = 2131492939;
			
			// aapt resource value: 0x7f0c00a8
			public static int status_bar_latest_event_content = 2131493032;
			
			// aapt resource value: 0x7f0c0076
			public static int submenuarrow = 2131492982;
			
			// aapt resource value: 0x7f0c0087
			public static int submit_area = 2131492999;
			
			// aapt resource value: 0x7f0c00bc
			public static int summary = 2131493052;
			
			// aapt resource value: 0x7f0c00bb
			public static int switchWidget = 2131493051;
			
			// aapt resource value: 0x7f0c001f
			public static int tabMode = 2131492895;
			
			// aapt resource value: 0x7f0c0019
			public static int tag_transition_group = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public static int text = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public static int text2 = 2131492891;
			
			// aapt resource value: 0x7f0c006a
			public static int textSpacerNoButtons = 2131492970;
			
			// aapt resource value: 0x7f0c0069
			public static int textSpacerNoTitle = 2131492969;
			
			// aapt resource value: 0x7f0c009d
			public static int text_input_password_toggle = 2131493021;
			
			// aapt resource value: 0x7f0c0014
			public static int textinput_counter = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public static int textinput_error = 2131492885;
			
			// aapt resource value: 0x7f0c00ae
			public static int time = 2131493038;
			
			// aapt resource value: 0x7f0c001c
			public static int title = 2131492892;
			
			// aapt resource value: 0x7f0c0071
			public static int titleDividerNoCustom = 2131492977;
			
			// aapt resource value: 0x7f0c00d1
			public static int titleHost = 2131493073;
			
			// aapt resource value: 0x7f0c006f
			public static int title_template = 2131492975;
			
			// aapt resource value: 0x7f0c008c
			public static int toolbar = 2131493004;
			
			// aapt resource value: 0x7f0c008b
			public static int toolbar_host = 2131493003;
			
			// aapt resource value: 0x7f0c003e
			public static int top = 2131492926;
			
			// aapt resource value: 0x7f0c006e
			public static int topPanel = 2131492974;
			
			// aapt resource value: 0x7f0c0094
			public static int touch_outside = 2131493012;
			
			// aapt resource value: 0x7f0c000f
			public static int transition_current_scene = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public static int transition_layout_save = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public static int transition_position = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public static int transition_scene_layoutid_cache = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public static int transition_transform = 2131492883;
			
			// aapt resource value: 0x7f0c00c2
			public static int twitter = 2131493058;
			
			// aapt resource value: 0x7f0c008f
			public static int txt_coin_balance_title = 2131493007;
			
			// aapt resource value: 0x7f0c00c1
			public static int txt_how_coupon = 2131493057;
			
			// aapt resource value: 0x7f0c002d
			public static int uniform = 2131492909;
			
			// aapt resource value: 0x7f0c0009
			public static int up = 2131492873;
			
			// aapt resource value: 0x7f0c00ca
			public static int upgrade_list_background = 2131493066;
			
			// aapt resource value: 0x7f0c00a2
			public static int upgrade_pro_section = 2131493026;
			
			// aapt resource value: 0x7f0c00cf
			public static int upgrade_rl = 2131493071;
			
			// aapt resource value: 0x7f0c00d0
			public static int upgrade_tv = 2131493072;
			
			// aapt resource value: 0x7f0c0026
			public static int useLogo = 2131492902;
			
			// aapt resource value: 0x7f0c009f
			public static int view_add_section = 2131493023;
			
			// aapt resource value: 0x7f0c0016
			public static int view_offset_helper = 2131492886;
			
			// aapt resource value: 0x7f0c00d4
			public static int visible = 2131493076;
			
			// aapt resource value: 0x7f0c003c
			public static int withText = 2131492924;
			
			// aapt resource value: 0x7f0c002e
			public static int wrap_content = 2131492910;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f080001
			public static int abc_config_activityDefaultDur = 2131230721;
			
			// aapt resource value: 0x7f080002
			public static int abc_config_activityShortDur = 2131230722;
			
			// aapt resource value: 0x7f080006
			public static int app_bar_elevation_anim_duration = 2131230726;
			
			// aapt resource value: 0x7f080007
			public static int bottom_sheet_slide_duration = 2131230727;
			
			// aapt resource value: 0x7f080003
			public static int cancel_button_image_alpha = 2131230723;
			
			// aapt resource value: 0x7f080004
			public static int config_tooltipAnimTime = 2131230724;
			
			// aapt resource value: 0x7f080005
			public static int design_snackbar_text_max_lines = 2131230725;
			
			// aapt resource value: 0x7f080000
			public static int google_play_services_version = 2131230720;
			
			// aapt resource value: 0x7f080008
			public static int hide_password_duration = 2131230728;
			
			// aapt resource value: 0x7f080009
			public static int show_password_duration = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public static int status_bar_notification_info_maxnum = 2131230730;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public static int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public static int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public static int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public static int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public static int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public static int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public static int abc_popup_menu_header_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public static int abc_popup_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public static int abc_screen_content_include = 2130903059;
			
			// aapt resource value: 0x7f030014
			public static int abc_screen_simple = 2130903060;
			
			// aapt resource value: 0x7f030015
			public static int abc_screen_simple_overlay_action_mode = 2130903061;
			
			// aapt resource value: 0x7f030016
			public static int abc_screen_toolbar = 2130903062;
			
			// aapt resource value: 0x7f030017
			public static int abc_search_dropdown_item_icons_2line = 2130903063;
			
			// aapt resource value: 0x7f030018
			public static int abc_search_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public static int abc_select_dialog_material = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public static int activity_settings = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public static int coins_layout = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public static int design_bottom_navigation_item = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public static int design_bottom_sheet_dialog = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public static int design_layout_snackbar = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public static int design_layout_snackbar_include = 2130903071;
			
			// aapt resource value: 0x7f030020
			public static int design_layout_tab_icon = 2130903072;
			
			// aapt resource value: 0x7f030021
			public static int design_layout_tab_text = 2130903073;
			
			// aapt resource value: 0x7f030022
			public static int design_menu_item_action_area = 2130903074;
			
			// aapt resource value: 0x7f030023
			public static int design_navigation_item = 2130903075;
			
			// aapt resource value: 0x7f030024
			public static int design_navigation_item_header = 2130903076;
			
			// aapt resource value: 0x7f030025
			public static int design_navigation_item_separator = 2130903077;
			
			// aapt resource value: 0x7f030026
			public static int design_navigation_item_subheader = 2130903078;
			
			// aapt resource value: 0x7f030027
			public static int design_navigation_menu = 2130903079;
			
			// aapt resource value: 0x7f030028
			public static int design_navigation_menu_item = 2130903080;
			
			// aapt resource value: 0x7f030029
			public static int design_text_input_password_icon = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public static int layout_upgrade_success = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public static int nocoins_layout = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public static int notification_action = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public static int notification_action_tombstone = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public static int notification_media_action = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public static int notification_media_cancel_action = 2130903087;
			
			// aapt resource value: 0x7f030030
			public static int notification_template_big_media = 2130903088;
			
			// aapt resource value: 0x7f030031
			public static int notification_template_big_media_custom = 2130903089;
			
			// aapt resource value: 0x7f030032
			public static int notification_template_big_media_narrow = 2130903090;
			
			// aapt resource value: 0x7f030033
			public static int notification_template_big_media_narrow_custom = 2130903091;
			
			// aapt resource value: 0x7f030034
			public static int notification_template_custom_big = 2130903092;
			
			// aapt resource value: 0x7f030035
			public static int notification_template_icon_group = 2130903093;
			
			// aapt resource value: 0x7f030036
			public static int notification_template_lines_media = 2130903094;
			
			// aapt resource value: 0x7f030037
			public static int notification_template_media = 2130903095;
			
			// aapt resource value: 0x7f030038
			public static int notification_template_media_custom = 2130903096;
			
			// aapt resource value: 0x7f030039
			public static int notification_template_part_chronometer = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public static int notification_template_part_time = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public static int preference = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public static int preference_category = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public static int preference_category_material = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public static int preference_dialog_edittext = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public static int preference_dropdown = 2130903103;
			
			// aapt resource value: 0x7f030040
			public static int preference_dropdown_material = 2130903104;
			
			// aapt resource value: 0x7f030041
			public static int preference_information = 2130903105;
			
			// aapt resource value: 0x7f030042
			public static int preference_information_material = 2130903106;
			
			// aapt resource value: 0x7f030043
			public static int preference_list_fragment = 2130903107;
			
			// aapt resource value: 0x7f030044
			public static int preference_material = 2130903108;
			
			// aapt resource value: 0x7f030045
			public static int preference_recyclerview = 2130903109;
			
			// aapt resource value: 0x7f030046
			public static int preference_widget_checkbox = 2130903110;
			
			// aapt resource value: 0x7f030047
			public static int preference_widget_seekbar = 2130903111;
			
			// aapt resource value: 0x7f030048
			public static int preference_widget_seekbar_material = 2130903112;
			
			// aapt resource value: 0x7f030049
			public static int preference_widget_switch = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public static int preference_widget_switch_compat = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public static int pro_cell = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public static int redeem_layout = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public static int redeem_view = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public static int select_dialog_item_material = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public static int select_dialog_multichoice_material = 2130903119;
			
			// aapt resource value: 0x7f030050
			public static int select_dialog_singlechoice_material = 2130903120;
			
			// aapt resource value: 0x7f030051
			public static int support_simple_spinner_dropdown_item = 2130903121;
			
			// aapt resource value: 0x7f030052
			public static int tooltip = 2130903122;
			
			// aapt resource value: 0x7f030053
			public static int upgrade_layout = 2130903123;
			
			// aapt resource value: 0x7f030054
			public static int whats_new_cell = 2130903124;
			
			// aapt resource value: 0x7f030055
			public static int whatsnew_view = 2130903125;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f090009
			public static int abc_action_bar_home_description = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public static int abc_action_bar_up_description = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public static int abc_action_menu_overflow_description = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public static int abc_action_mode_done = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public static int abc_activity_chooser_view_see_all = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public static int abc_activitychooserview_choose_application = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public static int abc_capital_off = 2131296271;
			
			// aapt resource value: 0x7f090010
			public static int abc_capital_on = 2131296272;
			
			// aapt resource value: 0x7f09001b
			public static int abc_font_family_body_1_material = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public static int abc_font_family_body_2_material = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public static int abc_font_family_button_material = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public static int abc_font_family_caption_material = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public static int abc_font_family_display_1_material = 2131296287;
			
			// aapt resource value: 0x7f090020
			public static int abc_font_family_display_2_material = 2131296288;
			
			// aapt resource value: 0x7f090021
			public static int abc_font_family_display_3_material = 2131296289;
			
			// aapt resource value: 0x7f090022
			public static int abc_font_family_display_4_material = 2131296290;
			
			// aapt resource value: 0x7f090023
			public static int abc_font_family_headline_material = 2131296291;
			
			// aapt resource value: 0x7f090024
			public static int abc_font_family_menu_material = 2131296292;
			
			// aapt resource value: 0x7f090025
			public static int abc_font_family_subhead_material = 2131296293;
			
			// aapt resource value: 0x7f090026
			public static int abc_font_family_title_material = 2131296294;
			
			// aapt resource value: 0x7f090011
			public static int abc_search_hint = 2131296273;
			
			// aapt resource value: 0x7f090012
			public static int abc_searchview_description_clear = 2131296274;
			
			// aapt resource value: 0x7f090013
			public static int abc_searchview_description_query = 2131296275;
			
			// aapt resource value: 0x7f090014
			public static int abc_searchview_description_search = 2131296276;
			
			// aapt resource value: 0x7f090015
			public static int abc_searchview_description_submit = 2131296277;
			
			// aapt resource value: 0x7f090016
			public static int abc_searchview_description_voice = 2131296278;
			
			// aapt resource value: 0x7f090017
			public static int abc_shareactionprovider_share_with = 2131296279;
			
			// aapt resource value: 0x7f090018
			public static int abc_shareactionprovider_share_with_application = 2131296280;
			
			// aapt resource value: 0x7f090019
			public static int abc_toolbar_collapse_description = 2131296281;
			
			// aapt resource value: 0x7f090043
			public static int about_des = 2131296323;
			
			// aapt resource value: 0x7f090042
			public static int about_title = 2131296322;
			
			// aapt resource value: 0x7f090031
			public static int app_name = 2131296305;
			
			// aapt resource value: 0x7f090027
			public static int appbar_scrolling_view_behavior = 2131296295;
			
			// aapt resource value: 0x7f090028
			public static int bottom_sheet_behavior = 2131296296;
			
			// aapt resource value: 0x7f090029
			public static int character_counter_pattern = 2131296297;
			
			// aapt resource value: 0x7f09003f
			public static int coins_key = 2131296319;
			
			// aapt resource value: 0x7f090041
			public static int coins_summary = 2131296321;
			
			// aapt resource value: 0x7f090040
			public static int coins_title = 2131296320;
			
			// aapt resource value: 0x7f090000
			public static int common_google_play_services_unknown_issue = 2131296256;
			
			// aapt resource value: 0x7f090047
			public static int devby_key = 2131296327;
			
			// aapt resource value: 0x7f090049
			public static int devby_summary = 2131296329;
			
			// aapt resource value: 0x7f090048
			public static int devby_title = 2131296328;
			
			// aapt resource value: 0x7f090035
			public static int error_no = 2131296309;
			
			// aapt resource value: 0x7f090034
			public static int error_send = 2131296308;
			
			// aapt resource value: 0x7f090050
			public static int feedback_key = 2131296336;
			
			// aapt resource value: 0x7f090052
			public static int feedback_summary = 2131296338;
			
			// aapt resource value: 0x7f090051
			public static int feedback_title = 2131296337;
			
			// aapt resource value: 0x7f090030
			public static int hello = 2131296304;
			
			// aapt resource value: 0x7f090032
			public static int hint_coupon = 2131296306;
			
			// aapt resource value: 0x7f09003b
			public static int history_des = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public static int history_limit_key = 2131296316;
			
			// aapt resource value: 0x7f09003e
			public static int history_limit_summary = 2131296318;
			
			// aapt resource value: 0x7f09003d
			public static int history_limit_title = 2131296317;
			
			// aapt resource value: 0x7f09003a
			public static int history_title = 2131296314;
			
			// aapt resource value: 0x7f09002a
			public static int password_toggle_content_description = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public static int path_password_eye = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public static int path_password_eye_mask_strike_through = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public static int path_password_eye_mask_visible = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public static int path_password_strike_through = 2131296302;
			
			// aapt resource value: 0x7f090056
			public static int pref_ad_key = 2131296342;
			
			// aapt resource value: 0x7f090058
			public static int pref_ad_summary = 2131296344;
			
			// aapt resource value: 0x7f090057
			public static int pref_ad_title = 2131296343;
			
			// aapt resource value: 0x7f090059
			public static int pref_coin_balance_key = 2131296345;
			
			// aapt resource value: 0x7f090053
			public static int pref_redeem_key = 2131296339;
			
			// aapt resource value: 0x7f090055
			public static int pref_redeem_summary = 2131296341;
			
			// aapt resource value: 0x7f090054
			public static int pref_redeem_title = 2131296340;
			
			// aapt resource value: 0x7f090033
			public static int preview_image_shared_transition = 2131296307;
			
			// aapt resource value: 0x7f09004d
			public static int privacy_key = 2131296333;
			
			// aapt resource value: 0x7f09004f
			public static int privacy_summary = 2131296335;
			
			// aapt resource value: 0x7f09004e
			public static int privacy_title = 2131296334;
			
			// aapt resource value: 0x7f090001
			public static int s1 = 2131296257;
			
			// aapt resource value: 0x7f090002
			public static int s2 = 2131296258;
			
			// aapt resource value: 0x7f090003
			public static int s3 = 2131296259;
			
			// aapt resource value: 0x7f090004
			public static int s4 = 2131296260;
			
			// aapt resource value: 0x7f090005
			public static int s5 = 2131296261;
			
			// aapt resource value: 0x7f090006
			public static int s6 = 2131296262;
			
			// aapt resource value: 0x7f09001a
			public static int search_menu_title = 2131296282;
			
			// aapt resource value: 0x7f09002f
			public static int status_bar_notification_info_overflow = 2131296303;
			
			// aapt resource value: 0x7f09004a
			public static int tweet_key = 2131296330;
			
			// aapt resource value: 0x7f09004c
			public static int tweet_summary = 2131296332;
			
			// aapt resource value: 0x7f09004b
			public static int tweet_title = 2131296331;
			
			// aapt resource value: 0x7f090007
			public static int v7_preference_off = 2131296263;
			
			// aapt resource value: 0x7f090008
			public static int v7_preference_on = 2131296264;
			
			// aapt resource value: 0x7f090044
			public static int version_key = 2131296324;
			
			// aapt resource value: 0x7f090046
			public static int version_summary = 2131296326;
			
			// aapt resource value: 0x7f090045
			public static int version_title = 2131296325;
			
			// aapt resource value: 0x7f090036
			public static int wallpaper_history_pref = 2131296310;
			
			// aapt resource value: 0x7f090039
			public static int wide_des = 2131296313;
			
			// aapt resource value: 0x7f090038
			public static int wide_title = 2131296312;
			
			// aapt resource value: 0x7f090037
			public static int wide_wallpaper_pref = 2131296311;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
