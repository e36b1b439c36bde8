/*
 * Paging details for a list: totals, page size, next-page token.
 */
namespace AppBussinessEntities.Model
{
	public class PageInfo{
		public PageInfo(){}
		public int totalResults { get; set; }
		public int resultsPerPage { get; set; }
		public string nextPageToken{ get; set; }
	}
}
