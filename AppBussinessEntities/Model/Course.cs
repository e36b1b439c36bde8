/*
 * Plain data holder pairing a course's code with its title.
 */
namespace AppBussinessEntities.Model
{
	public class Course{
		 public Course(){}
		public string Code { get; set; }
		public string Title{ get; set; }
	}
}
