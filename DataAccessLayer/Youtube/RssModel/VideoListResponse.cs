using System.Collections.Generic;
using AppBussinessEntities.RssModel;

namespace DataAccessLayer.Youtube.RssModel
{
    /// <summary>
    /// The details of the videos asked for by id; unknown ids are left out by the service.
    /// </summary>
    public class VideoListResponse
    {
        public VideoListResponse()
        {
            items = new List<VideoListResponseItem>();
        }
        public List<VideoListResponseItem> items { get; set; }
    }

    public class VideoListResponseItem
    {
        public string id { get; set; }
        public Snippet snippet { get; set; }
        public VideoContentDetails contentDetails { get; set; }
        public VideoStatistics statistics { get; set; }
    }

    public class VideoContentDetails
    {
        public string duration { get; set; }
        public bool licensedContent { get; set; }
    }

    /// <summary>
    /// Counts arrive as strings.
    /// </summary>
    public class VideoStatistics
    {
        public string viewCount { get; set; }
    }
}
