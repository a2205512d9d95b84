/*
 * Holds constant integer IDs, one nested class per resource kind, which the code looks resources
 * up by. Warning 1591, which flags public members without XML documentation, is turned off for
 * these constants and back on after the namespace. The String IDs are written in decimal and the
 * others in hex.
 */
#pragma warning disable 1591

namespace Syravo.Core {

	// The resources of Syravo.Core (its Resources/): what Core's code and, through this class,
	// the preview screen (PreviewActivity, PreviewHelper) and NoCoinsDialog use.
	public partial class Resource {

		public partial class Animation {
			public const int abc_fade_in = 0x7f210000;
		}

		public partial class Dimension {
			public const int viewer_corners = 0x7f21000a;
			public const int primary_margin = 0x7f21000b;
		}

		public partial class Drawable {
			public const int viewer_background = 0x7f21000c;
		}

		public partial class Id {
			public const int viewerPreview = 0x7f210002;
			public const int viewerTitleBack = 0x7f210003;
			public const int viewerToolsHost = 0x7f210004;
			public const int viewerSet = 0x7f210005;
			public const int viewerShare = 0x7f210006;
			public const int viewerDownload = 0x7f210007;
			public const int layout_main = 0x7f210008;
			public const int draggable_frame = 0x7f210009;
		}

		public partial class Layout {
			public const int activity_preview = 0x7f210001;
		}

		public partial class String {
			public const int error_send = 2131296308;
			public const int preview_image_shared_transition = 2131296307;
		}
	}
}
#pragma warning restore 1591
