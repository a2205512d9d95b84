namespace Syravo.Backdrop
{
	public class TypeHelper
	{
		public static string TypeName(object type){
			return type.ToString();
		}
	}
}
