/*
 * Holds one playlist entry from the playlists request; property names match the JSON fields named
 * in DailymotionSettings.GetAllPlayListsUrl, which lets Json.NET bind them by name.
 */
using AppBussinessEntities.Model;

namespace DataAccessLayer
{
    public class DailymotionPlayListItem
    {
        public string created_time { get; set; }
        public string description { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string thumbnail_720_url { get; set; }
        public string thumbnail_480_url { get; set; }
        public string thumbnail_360_url { get; set; }
        public string thumbnail_180_url { get; set; }
        public string thumbnail_url { get; set; }
        public int videos_total { get; set; }
    }
}
