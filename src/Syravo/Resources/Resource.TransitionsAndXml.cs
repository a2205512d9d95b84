#pragma warning disable 1591

namespace Syravo
{
	public partial class Resource
	{
		public partial class Style
		{
			static Style ()
			{
				// Runs once, before Style is first used, so the runtime's resource id update
				// happens before any id is read.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			/// <summary>
			/// Private so the class can't be created; it only holds ids.
			/// </summary>
			private Style ()
			{
			}
		}
		
		public partial class Transition
		{
			
			// aapt resource value: 0x7f070000
			public const int editor_return = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int settings_enter = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int settings_return = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int upgrade_enter = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int upgrade_return = 2131165188;
			
			/// <summary>
			/// Same one-time id update as Style, here for Transition.
			/// </summary>
			static Transition ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Transition ()
			{
			}
		}
		
		public partial class Xml
		{
			
			// aapt resource value: 0x7f080000
			public const int about_prefs = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int coin_prefs = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int settings_pref = 2131230722;
			
			/// <summary>
			/// Same one-time id update, here for Xml.
			/// </summary>
			static Xml ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Xml ()
			{
			}
		}
	}
}
#pragma warning restore 1591
