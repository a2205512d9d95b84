namespace Syravo.Test.Backdrops
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Id
		{
			public const int createBtn = 2133458944;
			public const int input_txt = 2133458945;
			public const int input_txt_cat = 2133458946;
			public const int sw_same_des = 2133458947;
			public const int viewer = 2133458948;
		}

		public partial class Layout
		{
			public const int activity_wallpaper = 2133458949;
		}
		public partial class Styleable
		{
			private Styleable ()
			{
			}
		}
	}
}
