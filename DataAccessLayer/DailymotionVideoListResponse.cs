/*
 * Json.NET target for one page of playlist videos; has_more controls paging in GetPlayListItems.
 */
using System.Collections.Generic;

namespace DataAccessLayer
{
    public class DailymotionVideoListResponse
    {
        public int page { get; set; }
        public int limit { get; set; }
        public bool has_more { get; set; }
        public List<DailymotionVideoItem> list { get; set; }
    }
}
