using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppBussinessEntities.Model;
using DataAccessLayer.Youtube.Mapper;
using DataAccessLayer.Youtube.RssModel;
using HttpClientHandler;
using Newtonsoft.Json;
using YoutubeExtractor;

namespace DataAccessLayer.Youtube.Helper
{
    public class YoutubeFeeds
    {
        public static async Task<PlayList> GetPlayLists(string channelId)
        {
            // A fresh response object supplies the first page token, so the first request is built
            // before any page has been read.
            var jsonResponse = new PlayListJsonResponse();
            var playlist = new PlayList();
            // Pages are fetched until the service stops returning a next-page token, so all pages
            // end up in one list; a failed page ends the list there, here and in the methods below.
            do
            {
                var url = ServerSettings.PlaylistListResponseUrl(channelId, jsonResponse.nextPageToken);
                var response = await HttpClientController.GetAsync(url);
                if (response.Response.IsSucceeded)
                {
                    var content = response.DataString;
                    jsonResponse = JsonConvert.DeserializeObject<PlayListJsonResponse>(content);

                    foreach (var responseItem in jsonResponse.items)
                    {
                        playlist.items.Add(YoutubeMapper.JsonToObject(responseItem));
                    }
                }
                else
                {
                    break;
                }
            } while (!string.IsNullOrEmpty(jsonResponse.nextPageToken));

            return playlist;
        }

        /// <summary>
        /// Pages through the playlist, then fetches full video details for each page in one batch
        /// request.
        /// </summary>
        public static async Task<VideoList> GetPlayListItems(string playListId)
        {
            var jsonResponse = new PlayListItemsResponse();
            var playlistitems = new VideoList();
            do
            {
                var url = ServerSettings.PlaylistItemListResponseUrl(playListId, jsonResponse.nextPageToken);
                var response = await HttpClientController.GetAsync(url);
                if (response.Response.IsSucceeded)
                {
                    var content = response.DataString;
                    jsonResponse = JsonConvert.DeserializeObject<PlayListItemsResponse>(content);

                    // The page's video ids are joined into one request, giving one details call
                    // per page rather than one per video.
                    var commaIds = ServerSettings.VideoItemsIds(jsonResponse.items);

                    var url2 = ServerSettings.VideoListResponseUrl(commaIds);
                    var items = await GetVideoItems(url2);

                    foreach (var item in items)
                    {
                        // Licensed videos are dropped, so a page can contribute fewer videos than
                        // its playlist item count.
                        if (!item.contentDetails.licensedContent)
                        {
                            playlistitems.items.Add(YoutubeMapper.JsonVideoToObject(item));
                        }
                    }
                }
                else
                {
                    break;
                }
            } while (!string.IsNullOrEmpty(jsonResponse.nextPageToken));

            return playlistitems;
        }

        /// <summary>
        /// Search results are paged like playlists and gathered into one list.
        /// </summary>
        public static async Task<VideoList> GetSearchPlayListItems(string channelId, string query)
        {
            var jsonResponse = new SearchPlaylistItems();
            var playlistitems = new VideoList();
            do
            {
                var url = ServerSettings.SearchListResponseUrl(channelId,
                    jsonResponse.nextPageToken, query);
                var response = await HttpClientController.GetAsync(url);

                if (response.Response.IsSucceeded)
                {
                    var content = response.DataString;
                    jsonResponse = JsonConvert.DeserializeObject<SearchPlaylistItems>(content);

                    var commaIds = ServerSettings.VideoItemsIds(jsonResponse.items);

                    var items = await GetVideoItems(ServerSettings.VideoListResponseUrl(commaIds));
                    // Skips licensed videos, as GetPlayListItems does, and videos already collected, as judged
                    // by the equality of the video item type. This keeps repeats across pages out of the result.
                    foreach (var item in items.Where(item => !item.contentDetails.licensedContent).Select(YoutubeMapper.JsonVideoToObject).Where(item => !playlistitems.items.Contains(item)))
                    {
                        playlistitems.items.Add(item);
                    }
                }
                else
                {
                    break;
                }
            } while (!string.IsNullOrEmpty(jsonResponse.nextPageToken));

            return playlistitems;
        }

        public static async Task<List<VideoListResponseItem>> GetVideoItems(string url)
        {
            var jsonResponse = new VideoListResponse();
            var response = await HttpClientController.GetAsync(url);
            if (response.Response.IsSucceeded)
            {
                var content = response.DataString;
                jsonResponse = JsonConvert.DeserializeObject<VideoListResponse>(content);
            }
            return jsonResponse.items;
        }

        /// <summary>
        /// Returns null on any failure, including an exception from the resolver, so callers must
        /// check for null.
        /// </summary>
        public static async Task<VideoInfo> GetVideoUri(string id)
        {
            try
            {
                var videoInfos =
                    await DownloadUrlResolver.GetDownloadUrlsAsync(ServerSettings.WatchUrl + id);
                var video = videoInfos.ToList();
                // Only MP4 streams that carry audio and report a resolution are candidates.
                // Video-only streams and streams with an unknown resolution are excluded.
                var mp4Videos = video.FindAll(x=>x.VideoExtension == ".mp4" && !string.IsNullOrEmpty(x.AudioExtension) && x.Resolution != 0);
                // Picks the highest resolution, and the first stream wins a tie. For example, with
                // 360 and 720 candidates this returns the 720 stream. If there are no candidates
                // the result is null.
                return mp4Videos.FirstOrDefault(x => x.Resolution == mp4Videos.Max(y=>y.Resolution));
            }
            catch
            {
                return null;
            }
        }




        #region Private

        private async Task<PlayList> GetAllPlayListItems(string channelId)
        {
            var playlist = new PlayList();
            var list = await GetPlayLists(channelId);

            foreach (var item in list.items)
            {
                await GetPlayListItems(item.PlayListId);
                playlist.items.Add(item);
            }

            return playlist;
        }

        #endregion
    }
}
