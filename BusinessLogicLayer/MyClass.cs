/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace BusinessLogicLayer
{
	public class MyClass
	{
		public MyClass ()
		{
		}
	}
}
