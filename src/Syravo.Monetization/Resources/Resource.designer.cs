#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("Syravo.Monetization.Resource", IsApplication=true)]

namespace Syravo.Monetization
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f230001
			public const int ic_block = 2133000193;
			
			// aapt resource value: 0x7f230002
			public const int ic_support = 2133000194;
			
			// aapt resource value: 0x7f230000
			public const int ic_unlock = 2133000192;
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0c00c0
			public const int btn_redeem = 2131493056;
			
			// aapt resource value: 0x7f0c0062
			public const int icon = 2131492962;
			
			// aapt resource value: 0x7f0c00bf
			public const int input_coupon = 2131493055;
			
			// aapt resource value: 0x7f0c00c4
			public const int loader_layout = 2131493060;
			
			// aapt resource value: 0x7f0c009e
			public const int mainLayout = 2131493022;
			
			// aapt resource value: 0x7f0c00cb
			public const int pro_rv = 2131493067;
			
			// aapt resource value: 0x7f0c00a0
			public const int progressBar = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int reedem_coupon_section = 2131493025;
			
			// aapt resource value: 0x7f0c00bc
			public const int summary = 2131493052;
			
			// aapt resource value: 0x7f0c001c
			public const int title = 2131492892;
			
			// aapt resource value: 0x7f0c00a2
			public const int upgrade_pro_section = 2131493026;
			
			// aapt resource value: 0x7f0c00cf
			public const int upgrade_rl = 2131493071;
			
			// aapt resource value: 0x7f0c009f
			public const int view_add_section = 2131493023;
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f03002a
			public const int layout_upgrade_success = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int nocoins_layout = 2130903083;
			
			// aapt resource value: 0x7f03004b
			public const int pro_cell = 2130903115;
			
			// aapt resource value: 0x7f03004d
			public const int redeem_view = 2130903117;
			
			// aapt resource value: 0x7f030053
			public const int upgrade_layout = 2130903123;
			
			private Layout()
			{
			}
		}
		
		public partial class Styleable
		{
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
