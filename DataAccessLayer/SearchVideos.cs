/*
 * Defines a thumbnail size enum and the Json.NET shapes of a search result page: each item carries
 * an id holding a kind and a video or playlist identifier, plus a next-page token string.
 */
using Newtonsoft.Json;

namespace DataAccessLayer
{
    public enum ThumbnailsType
    {
        Default = 0,
        Medium = 1,
        High = 2,
        Standard = 3
    }

    #region Search Objects
    public class SearchId
    {
        public string kind { get; set; }
        public string videoId { get; set; }
        public string playlistId { get; set; }
    }

    public class SearchItem
    {
        public SearchId id { get; set; }
    }

    public class SearchPlaylistItems
    {
        public string nextPageToken { get; set; }
        public System.Collections.Generic.List<SearchItem> items { get; set; }
    }
    #endregion
}
