/*
 * Returns the object's ToString result, which LowpolyGradients uses as its cache file name.
 */
namespace Syravo.Backdrop
{
	public class TypeHelper
	{
		public static string TypeName(object instance){
			return instance.ToString();
		}
	}
}
