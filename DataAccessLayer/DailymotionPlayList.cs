/*
 * Json.NET target for one page of a channel's playlist listing; has_more drives the paging in
 * GetPlayLists.
 */
using System.Collections.Generic;

namespace DataAccessLayer
{
    public class DailymotionPlayList
    {
        public int page { get; set; }
        public int limit { get; set; }
        public int total { get; set; }
        public bool has_more { get; set; }
        public List<DailymotionPlayListItem> list { get; set; }
    }
}
