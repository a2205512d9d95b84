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
		
		public partial class Styleable
		{
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
