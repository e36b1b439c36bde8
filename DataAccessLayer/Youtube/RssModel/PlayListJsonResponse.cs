/*
 * Holds one deserialized page of a channel's playlists: the token for the following page and its
 * items, each with an id, the shared Snippet and an item count. The constructor starts items as an
 * empty list, so a page that sets no items can still be iterated.
 */
using System.Collections.Generic;
using AppBussinessEntities.RssModel;

namespace DataAccessLayer.Youtube.RssModel
{
    /// <summary>
    /// One page of a channel's playlists; the last page has no nextPageToken.
    /// </summary>
    public class PlayListJsonResponse
    {
        public PlayListJsonResponse()
        {
            items = new List<PlayListJsonResponseItem>();
        }
        public string nextPageToken { get; set; }
        public List<PlayListJsonResponseItem> items { get; set; }
    }

    public class PlayListJsonResponseItem
    {
        public string id { get; set; }
        public Snippet snippet { get; set; }
        public PlayListContentDetails contentDetails { get; set; }
    }

    public class PlayListContentDetails
    {
        public int itemCount { get; set; }
    }
}
