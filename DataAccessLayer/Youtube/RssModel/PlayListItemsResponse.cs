using System.Collections.Generic;

namespace DataAccessLayer.Youtube.RssModel
{
    /// <summary>
    /// One page of a playlist's entries, holding only the video ids.
    /// </summary>
    public class PlayListItemsResponse
    {
        public PlayListItemsResponse()
        {
            items = new List<PlayListItemsResponseItem>();
        }
        public string nextPageToken { get; set; }
        public List<PlayListItemsResponseItem> items { get; set; }
    }

    public class PlayListItemsResponseItem
    {
        public PlayListItemContentDetails contentDetails { get; set; }
    }

    public class PlayListItemContentDetails
    {
        public string videoId { get; set; }
    }
}
