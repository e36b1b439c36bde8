/*
 * Pages through the Dailymotion API to gather all playlists of a channel, or all videos of a
 * playlist, into the app's PlayList and VideoList models. Each pass builds a page URL from
 * DailymotionSettings, fetches it through the shared HTTP controller, deserializes it with
 * Json.NET and maps every entry through DailymotionMapper. Paging continues while the latest page
 * reports has_more and stops at the first failed request.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using DataAccessLayer.Dailymotion.Mapper;
using AppBussinessEntities.Model;

namespace DataAccessLayer
{
    public class DailymotionFeeds
    {
        /// <summary>
        /// Gets the play lists.
        /// </summary>
        public async static Task<PlayList> GetPlayLists(string channelId)
        {
            DailymotionPlayList dailymotionPlayList = new DailymotionPlayList();
            PlayList playList = new PlayList();
            // Pages count from 1; with 25 per page, a channel of 60 playlists takes pages 1, 2 and
            // 3, the last holding 10.
            var pageId = 1;
            do
            {
                string url = DailymotionSettings.GetAllPlayListsUrl(pageId, channelId);
                var response = await HttpClientHandler.HttpClientController.GetAsync(url);
                // A failed request ends the paging with the pages gathered so far, since whether
                // more follow is unknown.
                if (response.Response.IsSucceeded)
                {
                    var responseString = response.DataString;
                    dailymotionPlayList = JsonConvert.DeserializeObject<DailymotionPlayList>(responseString);

                    foreach (var item in dailymotionPlayList.list)
                    {
                        playList.items.Add(DailymotionMapper.JsonToObject(item));
                    }
                }
                else
                {
                    break;
                }

                pageId++;
            } while (dailymotionPlayList.has_more == true);

            // totalResults counts the items actually gathered rather than the API's total field,
            // so after a failed page it covers only the pages read.
            playList.pageInfo.totalResults = playList.items.Count;
            return playList;
        }

        /// <summary>
        /// Gets the play list items.
        /// </summary>
        /// <param name="playListId">The play list identifier.</param>
        public async static Task<VideoList> GetPlayListItems(string playListId)
        {
            // Starts empty only so the loop condition has an object to read; every successful page
            // replaces it.
            DailymotionVideoListResponse playlistResponse = new DailymotionVideoListResponse();
            VideoList videoList = new VideoList();

            var pageId = 1;
            do
            {
                string url = DailymotionSettings.GetVideosUrl(playListId, pageId);
                var response = await HttpClientHandler.HttpClientController.GetAsync(url);
                if (response.Response.IsSucceeded)
                {
                    var responseString = response.DataString;
                    playlistResponse = JsonConvert.DeserializeObject<DailymotionVideoListResponse>(responseString);

                    foreach (var item in playlistResponse.list)
                    {
                        videoList.items.Add(DailymotionMapper.JsonVideoToObject(item));
                    }
                }
                else
                {
                    // A failed request ends the paging, as in GetPlayLists.
                    break;
                }

                pageId++;
            } while (playlistResponse.has_more == true);

            // As in GetPlayLists, the count reflects collected items, not a figure from the API.
            videoList.pageInfo.totalResults = videoList.items.Count;

            return videoList;
        }
    }
}
