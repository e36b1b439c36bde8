/*
 * Declares an empty UtilityMethods class that has only a parameterless constructor.
 */
namespace AppHelper
{
	public class UtilityMethods
	{
		public UtilityMethods()
		{
		}
	}
}
