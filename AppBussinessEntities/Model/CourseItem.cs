/*
 * Course data plus the code and title of its category.
 */
namespace AppBussinessEntities.Model
{
	public class CourseItem{ 
		 public CourseItem(){}
		public string Code { get; set; }
		public string Title{ get; set; }
		public string CategoryTitle { get; set; }
		public string CategoryCode { get; set; }
	}
}
