/*
 * Builds request URLs for the YouTube Data API v3 and joins video ids into comma-separated lists
 * for a later videos request. Each URL starts from the base address and ends with the key
 * parameter. The playlist, playlist-item and search requests also carry a page token and the fixed
 * page size. The joined ids from playlist items or search results become the id argument of
 * VideoListResponseUrl. Arguments are inserted as given, with no escaping, so callers pass values
 * that are already URL-ready.
 */
using System.Collections.Generic;
using AppBussinessEntities.RssModel;
using DataAccessLayer.Youtube.RssModel;
using YoutubeExtractor;

namespace DataAccessLayer.Youtube.Helper
{
    public class ServerSettings
    {
        public const string UserId = "vu";
        public const int MaxResults = 25;
        /// <summary>
        /// Read once when the type is initialised, so changing the environment variable later has
        /// no effect in a running process.
        /// </summary>
        public static readonly string BaseUrl = System.Environment.GetEnvironmentVariable("YOUTUBE_API_BASE") ?? "https://www.googleapis.com/youtube/v3/";
        public static readonly string WatchUrl = System.Environment.GetEnvironmentVariable("YOUTUBE_WATCH_URL") ?? "http://www.youtube.com/watch?v=";
        /// <summary>
        /// Sent as the key parameter in every URL built here.
        /// </summary>
        public const string GoogleAuthenticationKey = "YOUR_GOOGLE_API_KEY";
        public const string BaseThumbnailsUrl = "https://i.ytimg.com/vi/";

        /// <summary>
        /// The fields parameter limits the response to the page token and the listed snippet and
        /// contentDetails parts.
        /// </summary>
        public static string PlaylistListResponseUrl(string channelId, string pageToken)
        {
            return
                BaseUrl +
                "playlists?pageToken=" +
                pageToken +
                "&maxResults=" +
                MaxResults +
                "&channelId=" +
                channelId +
                "&key=" +
                GoogleAuthenticationKey +
                "&fields=nextPageToken,items(id,snippet(publishedAt,channelId,channelTitle,title,description,thumbnails(default(url))),contentDetails)&part=snippet,contentDetails";
        }


        public static string PlaylistItemListResponseUrl(string playListId, string pageToken)
        {
            return
                BaseUrl +
                "playlistItems?pageToken=" +
                pageToken +
                "&maxResults=" +
                MaxResults +
                "&playlistId=" +
                playListId +
                "&key=" +
                GoogleAuthenticationKey +
                "&fields=nextPageToken,items(contentDetails)&part=contentDetails";
        }

        public static string VideoListResponseUrl(string id)
        {
            return
                BaseUrl +
                "videos?id=" +id+
                     "&key=" +
                     GoogleAuthenticationKey +
                     "&fields=items(id,snippet(publishedAt,channelId,channelTitle,title,description),contentDetails(duration,licensedContent),statistics)&part=snippet,statistics,contentDetails";
        }

        public static string SearchListResponseUrl(string channelId, string pageToken,string query)
        {
            return
                BaseUrl +
                "search?" +
                "q="+query+
                "&channelId=" +
                channelId +
                "&pageToken=" +
                pageToken +
                "&order=date" +
                "&maxResults=" +
                MaxResults +
                "&fields=nextPageToken,items(id)" +
                "&part=snippet" +
                "&key=" +
                GoogleAuthenticationKey;
        }


        /// <summary>
        /// Gives the 1-based index of the first item on a zero-based page, e.g. pageId 0 gives 1
        /// and pageId 2 gives 2*25+1 = 51.
        /// </summary>
        public static int GetStartIndex(int pageId)
        {
            return (pageId*MaxResults) + 1;
        }


        /// <summary>
        /// Joins each item's video id in list order, e.g. ids a, b, c give "a,b,c". An empty list
        /// gives an empty string.
        /// </summary>
        public static string VideoItemsIds(List<PlayListItemsResponseItem> items)
        {
            string ids = string.Empty;
            for (int i = 0; i < items.Count; i++)
            {
                if (i != 0) ids += ",";
                ids += items[i].contentDetails.videoId;
            }

            return ids;
        }

        /// <summary>
        /// Keeps only results whose kind contains "video", ignoring case, so channel or playlist
        /// results are dropped.
        /// </summary>
        public static string VideoItemsIds(List<SearchItem> items)
        {
            string ids = string.Empty;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].id.kind.ToLower().Contains("video"))
                {
                    // Tests the built string rather than the index, so a skipped first item does
                    // not leave a leading comma.
                    if (ids.Length != 0) ids += ",";
                    ids += items[i].id.videoId;
                }
            }

            return ids;
        }
    }
}
