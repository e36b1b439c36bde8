/*
 * Converts deserialized Dailymotion playlist and video records into the app's shared PlayListItem
 * and VideoListItem models, tagging each with the source "dailymotion". DailymotionFeeds calls
 * these methods once for every entry on every page it fetches.
 */
using AppBussinessEntities.Model;

namespace DataAccessLayer.Dailymotion.Mapper
{
    public class DailymotionMapper
    {
        /// <summary>
        /// A null record still yields a new PlayListItem with no fields set, so callers never
        /// receive null from here.
        /// </summary>
        public static PlayListItem JsonToObject(DailymotionPlayListItem responseItem)
        {
            var item = new PlayListItem();
            if (responseItem != null)
            {
                item.Source = "dailymotion";
                item.PlayListId = responseItem.id;
                item.Description = responseItem.description;
                item.PublishedAt = responseItem.created_time;
                item.Title = responseItem.name;
                // The 720 thumbnail fills HighUrl, 480 fills MediumUrl and 360 fills StandardUrl;
                // the 180 size is fetched but not mapped.
                item.DefaultUrl = responseItem.thumbnail_url;
                item.HighUrl = responseItem.thumbnail_720_url;
                item.MediumUrl = responseItem.thumbnail_480_url;
                item.StandardUrl = responseItem.thumbnail_360_url;
            }

            return item;
        }

        /// <summary>
        /// Follows the same null rule as JsonToObject; Duration and ViewCount receive the strings
        /// exactly as read from the response.
        /// </summary>
        public static VideoListItem JsonVideoToObject(DailymotionVideoItem videoitem)
        {
            var item = new VideoListItem();
            if (videoitem != null)
            {
                item.Source = "dailymotion";
                item.VideoId = videoitem.id;
                item.PlayUrl = videoitem.embed_url;
                item.PublishedAt = videoitem.created_time;
                item.Title = videoitem.title;
                item.Description = videoitem.description;
                item.ChannelTitle = videoitem.owner_screenname;
                item.Duration = videoitem.duration;
                item.ViewCount = videoitem.views_total;
                item.DefaultUrl = videoitem.thumbnail_url;
                item.HighUrl = videoitem.thumbnail_720_url;
                item.MediumUrl = videoitem.thumbnail_480_url;
                item.StandardUrl = videoitem.thumbnail_360_url;
            }
            return item;
        }
    }
}
