#pragma warning disable 1591

namespace Syravo.Intro
{
	public partial class Resource
	{
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0c00bd
			public const int content_host = 2131493053;
			
			// aapt resource value: 0x7f270003
			public const int detail = 2133262339;
			
			// aapt resource value: 0x7f270002
			public const int intro_icon = 2133262338;
			
			// aapt resource value: 0x7f270001
			public const int onboard_skip = 2133262337;
			
			// aapt resource value: 0x7f0c00a0
			public const int progressBar = 2131493024;
			
			// aapt resource value: 0x7f0c001c
			public const int title = 2131492892;
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f270000
			public const int layout_main = 2133262336;
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f270005
			public const int intro_changelog_detail = 2133262341;
			
			// aapt resource value: 0x7f270004
			public const int intro_changelog_title = 2133262340;
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
