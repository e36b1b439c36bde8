/*
 * Checks the Dailymotion feed readers against the local test server: paging through a channel's
 * playlists and a playlist's videos, and turning a video page into its stream address.
 */
using System.Linq;
using System.Threading.Tasks;
using DataAccessLayer;
using Xunit;

namespace YoutubeClone.Tests
{
    public class DailymotionTests
    {
        [Fact]
        public async Task PlaylistsAndVideos_ComeFromEveryPage()
        {
            var playlists = await DailymotionFeeds.GetPlayLists("easycricket");
            var videos = await DailymotionFeeds.GetPlayListItems(playlists.items[0].PlayListId);

            Assert.Equal((27, "Analysis"), (playlists.pageInfo.totalResults, playlists.items.Last().Title));
            Assert.Equal((27, "x2ec27"), (videos.items.Count, videos.items.Last().VideoId));
            Assert.Equal(("253", "15234"), (videos.items[0].Duration, videos.items[0].ViewCount));

            // Failing every request whose query is not for page 1 leaves only the first page, so
            // both calls stop at 25 items instead of 27.
            bool LaterPages(System.Uri url) => !url.Query.Contains("&page=1&");
            Assert.Equal(25, (await TestServices.WhileFailing(LaterPages, () => DailymotionFeeds.GetPlayLists("easycricket"))).items.Count);
            Assert.Equal(25, (await TestServices.WhileFailing(LaterPages, () => DailymotionFeeds.GetPlayListItems(playlists.items[0].PlayListId))).items.Count);
        }

        [Fact]
        public async Task StreamAddress_FromTheVideoPage_BothCopies()
        {
            // The JSON and file plug-ins are registered first; the data-access and business-logic
            // copies must give the same address.
            TestServices.Load();
            var page = (await DailymotionFeeds.GetPlayListItems("x4ec12")).items[0].PlayUrl;
            var expected = ServicesFixture.Server.BaseAddress + "dailymotion/stream/x2ec12/h264.mp4";

            Assert.Equal(expected, await DataAccessLayer.DailymotionApi.GetDailymotionUrl(page));
            Assert.Equal(expected, await BusinessLogicLayer.DailymotionApi.GetDailymotionUrl(page));
        }
    }
}
