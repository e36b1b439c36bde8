/*
 * Holds one video entry from a playlist's videos request; names match the fields in
 * DailymotionSettings.GetVideosUrl. duration and views_total stay strings and DailymotionMapper
 * passes them on unchanged.
 */
namespace DataAccessLayer
{
    public class DailymotionVideoItem
    {
        public string id { get; set; }
        public string title { get; set; }
        public string duration { get; set; }
        public string thumbnail_url { get; set; }
        public string owner { get; set; }
        public string owner_screenname { get; set; }
        public string description { get; set; }
        public string created_time { get; set; }
        public string embed_url { get; set; }
        public string media_type { get; set; }
        public string views_total { get; set; }
        public string thumbnail_720_url { get; set; }
        public string thumbnail_480_url { get; set; }
        public string thumbnail_360_url { get; set; }
        public string thumbnail_180_url { get; set; }
    }
}
