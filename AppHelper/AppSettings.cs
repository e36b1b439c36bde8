/*
 * Holds compile-time app settings, and Type picks the video source kind from SourceType.
 */
namespace AppHelper
{
	public class AppSettings
	{
		public const string ChannelId = "";
		public const string VUCourseId = "CS";
		public const SourceType Type = SourceType.Youtube;
	}
}
