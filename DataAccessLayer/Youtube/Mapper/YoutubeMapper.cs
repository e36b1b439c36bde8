/*
 * Turns YouTube API response items into the app's model objects: a playlist entry becomes a
 * PlayListItem and a video's details become a VideoListItem, both with Source set to "youtube".
 * Each method starts with an empty item and fills it only when the input is non-null, so a null
 * input gives an empty object rather than null. The nested snippet, thumbnails, contentDetails and
 * statistics parts are read without null checks, so an item that lacks any of them throws
 * NullReferenceException. Video thumbnails are not read from the response; they are built from the
 * id.
 */
using AppBussinessEntities.Model;
using DataAccessLayer.Youtube.Helper;
using DataAccessLayer.Youtube.RssModel;

namespace DataAccessLayer.Youtube.Mapper
{
    public class YoutubeMapper
    {
        /// <summary>
        /// A null input still yields an empty PlayListItem, as in DailymotionMapper.
        /// </summary>
        public static PlayListItem JsonToObject(PlayListJsonResponseItem responseItem)
        {
            var item = new PlayListItem();
            if (responseItem != null)
            {
                item.Source = "youtube";
                item.PlayListId = responseItem.id;
                item.PublishedAt = responseItem.snippet.publishedAt;
                item.ChannelId = responseItem.snippet.channelId;
                item.ChannelTitle = responseItem.snippet.channelTitle;
                item.Title = responseItem.snippet.title;
                item.Description = responseItem.snippet.description;
                item.DefaultUrl = responseItem.snippet.thumbnails.@default.url;
                // VideoCount is the int itemCount of contentDetails, so a playlist whose count was
                // never set reads as 0.
                item.VideoCount = responseItem.contentDetails.itemCount;
            }

            return item;
        }

        /// <summary>
        /// The play address is the video's full watch link; thumbnails follow the service's fixed names per id.
        /// </summary>
        public static VideoListItem JsonVideoToObject(VideoListResponseItem videoitem)
        {
            var item = new VideoListItem();
            if (videoitem != null)
            {
                item.Source = "youtube";
                item.VideoId = videoitem.id;
                item.PlayUrl = "https://www.youtube.com/watch?v=" + videoitem.id;
                item.PublishedAt = videoitem.snippet.publishedAt;
                item.Title = videoitem.snippet.title;
                item.Description = videoitem.snippet.description;
                item.ChannelTitle = videoitem.snippet.channelTitle;
                item.Duration = videoitem.contentDetails.duration;
                // ViewCount stays a string, exactly as the statistics model holds it.
                item.ViewCount = videoitem.statistics.viewCount;
                // Plain concatenation: with base B and id "abc" this is B + "abc/default.jpg", so
                // B must already end with the path separator.
                item.DefaultUrl = ServerSettings.BaseThumbnailsUrl + videoitem.id + "/default.jpg";
                item.MediumUrl = ServerSettings.BaseThumbnailsUrl + videoitem.id + "/mqdefault.jpg";
                item.HighUrl = ServerSettings.BaseThumbnailsUrl + videoitem.id + "/hqdefault.jpg";
                item.StandardUrl = ServerSettings.BaseThumbnailsUrl + videoitem.id + "/sddefault.jpg";
            }
            return item;
        }
    }
}
