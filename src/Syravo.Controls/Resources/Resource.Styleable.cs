/*
 * Gives the nested Styleable class a private constructor, blocking outside instantiation.
 */
namespace Syravo.Controls
{
	public partial class Resource
	{
		public partial class Styleable
		{
			private Styleable()
			{
			}
		}
	}
}
