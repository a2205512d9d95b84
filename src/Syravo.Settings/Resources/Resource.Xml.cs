#pragma warning disable 1591

namespace Syravo.Settings {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Xml {
			
			// aapt resource value: 0x7f080000
			public static int about_prefs = 2131230720;
			
			// aapt resource value: 0x7f080001
			public static int coin_prefs = 2131230721;
			
			// aapt resource value: 0x7f080002
			public static int settings_pref = 2131230722;
			
			private Xml() {
			}
		}
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
