/*
 * Builds the Dailymotion request URLs used by DailymotionFeeds, with a base address that an
 * environment variable can override and a fixed page size shared by both requests.
 */
namespace DataAccessLayer
{
    public class DailymotionSettings
    {
        public const string ClientId = "YOUR_CLIENT_ID";
        public const string ClientSecret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// Paths are appended straight onto this base, so an override needs a trailing slash.
        /// </summary>
        private static readonly string ApiBase = System.Environment.GetEnvironmentVariable("DAILYMOTION_API_BASE") ?? "https://api.dailymotion.com/";
        public static readonly string ServiceBaseUrl = ApiBase + "user/";
        private const int PageLimit = 25;

        public static string GetAllPlayListsUrl(int pageId, string clientId)
        {
            // The fields list decides which properties are requested; one added to
            // DailymotionPlayListItem must also be named here.
            var url = ServiceBaseUrl + clientId + "/" + "playlists?fields=created_time,description,id,name,thumbnail_url,thumbnail_720_url,thumbnail_480_url,thumbnail_360_url,thumbnail_180_url,videos_total" +
                "&page=" + pageId + "&limit=" + PageLimit;
            return url;
        }

        public static string GetVideosUrl(string playListId, int pageId)
        {
            // Unlike the playlist URL, this path starts from the API base rather than the user
            // path.
            var url = ApiBase + "playlist/" + playListId + "/" + "videos?fields=id,title,duration,thumbnail_url,owner,owner_screenname,description,created_time,embed_url,media_type,views_total,thumbnail_720_url,thumbnail_480_url,thumbnail_360_url,thumbnail_180_url" +
                "&page=" + pageId + "&limit=" + PageLimit;
            return url;
        }
    }
}
