using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppBussinessEntities.Model;
using DataAccessLayer.Data;

namespace DataAccessLayer.Youtube.Helper
{
    public class VirtualUniversityFeeds
    {
        public const string ChannelId = "UCakGxKtt_MTmkzUo2qMUx_A";

        /// <summary>
        /// Builds one course per distinct category code, in order of first appearance. The title
        /// comes from the first entry with that code.
        /// </summary>
        public static List<Course> Courses()
        {
            var courseList = VUCoursesData.GetCourseList();
            var databaseCourseList = new List<Course>();
            foreach (var item in courseList)
            {
                if (databaseCourseList.All(x => x.Code != item.CategoryCode))
                {
                    databaseCourseList.Add(new Course
                    {
                        Code = item.CategoryCode,
                        Title = item.CategoryTitle
                    });
                }
            }
            return databaseCourseList;
        }

        /// <summary>
        /// Returns an empty list when no catalogue entry has this code.
        /// </summary>
        public static List<CourseItem> CoursesItems(string code)
        {
            var courseList = VUCoursesData.GetCourseList();
            var databaseCourseList = courseList.Where(x => x.CategoryCode == code).ToList();
            return databaseCourseList;
        }

        /// <summary>
        /// The result is the whole channel's playlists, whatever the code.
        /// </summary>
        public static async Task<PlayList> GetPlayLists(string code)
        {
            var playlists = await YoutubeFeeds.GetPlayLists(ChannelId);
            return playlists;
        }

        /// <summary>
        /// The search runs over the whole channel with the query alone, so the code does not narrow
        /// the results.
        /// </summary>
        public static async Task<VideoList> GetSearchPlayListItems(string code, string query)
        {
            var playlistitems = await YoutubeFeeds.GetSearchPlayListItems(ChannelId, query);
            return playlistitems;
        }
    }
}
