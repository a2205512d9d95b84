namespace Syravo.History
{
	// The resources of Syravo.History (its Resources/): the history screen, its error view and a recent image.
	public partial class Resource
	{
		public partial class Layout
		{
			public const int activity_history = 0x7f260000;
			public const int history_norecent = 0x7f260001;
			public const int recent_image = 0x7f260002;
		}

		public partial class Id
		{
			public const int main_layout = 0x7f280007;
			public const int historyTitleBack = 0x7f260003;
			public const int historyTopBarHost = 0x7f260004;
			public const int historyLastSet = 0x7f260005;
			public const int historyRecentsHost = 0x7f260006;
			public const int recentRecyclerView = 0x7f260007;
			public const int historyTitleText = 0x7f260008;
			public const int collapsing_toolbar = 0x7f260009;
			public const int recentlyCreatedSectionTitle = 0x7f26000a;
			public const int recentlyCreatedsecondBack = 0x7f26000b;
			public const int history_appbar_layout = 0x7f26000c;
			public const int error_title = 0x7f26000d;
			public const int error_des = 0x7f26000e;
			public const int recentImageView = 0x7f26000f;
		}

		public partial class Dimension
		{
			public const int imageShadow = 0x7f260010;
			public const int recentOverlapTop = 0x7f260011;
			public const int recentTitleMargin = 0x7f260012;
		}

		public partial class Attribute
		{
			public const int collapsedTarget = 0x7f260013;
		}

		public partial class Styleable
		{
			public static int[] CollapsingImageBehavior = new int[] { Attribute.collapsedTarget };
			public const int CollapsingImageBehavior_collapsedTarget = 0;
		}
	}
}
