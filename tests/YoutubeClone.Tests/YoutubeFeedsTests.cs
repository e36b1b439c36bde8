/*
 * Checks the YouTube feed readers and the stream resolver against the local test server: paging,
 * dropping licensed videos, channel search, choosing a stream address, and the errors for removed,
 * unknown and unreadable watch pages.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DataAccessLayer.Youtube.Helper;
using Xunit;
using YoutubeExtractor;

namespace YoutubeClone.Tests
{
    public class YoutubeFeedsTests
    {
        [Fact]
        public async Task Playlists_ComeFromEveryPage()
        {
            var playlists = await VirtualUniversityFeeds.GetPlayLists("CS");

            // Counting distinct ids catches a page read twice; the 27 playlists need more than one
            // page.
            Assert.Equal(27, playlists.items.Select(p => p.PlayListId).Distinct().Count());
            Assert.Equal(30, playlists.items.Single(p => p.Title == "All videos").VideoCount);
        }

        [Fact]
        public async Task APageThatFails_EndsEachList()
        {
            // Requests carrying this page token are later pages; failing them leaves the first
            // page of 25 and search still returns its first page, so a failed page ends a list
            // without discarding what was read.
            bool LaterPages(System.Uri url) => url.Query.Contains("pageToken=EC");

            Assert.Equal(25, (await TestServices.WhileFailing(LaterPages, () => YoutubeFeeds.GetPlayLists(VirtualUniversityFeeds.ChannelId))).items.Count);
            Assert.Equal(25, (await TestServices.WhileFailing(LaterPages, () => YoutubeFeeds.GetPlayListItems("PLecAllVideos"))).items.Count);
            Assert.NotEmpty((await TestServices.WhileFailing(LaterPages, () => YoutubeFeeds.GetSearchPlayListItems(VirtualUniversityFeeds.ChannelId, ""))).items);
        }

        [Fact]
        public async Task PlaylistVideos_ComeFromEveryPage_WithoutTheLicensedOne()
        {
            var videos = (await YoutubeFeeds.GetPlayListItems("PLecAllVideos")).items;

            // Thirty videos are listed, but ecCricket26 is dropped as licensed, leaving 29 with
            // ecCricket30 last.
            Assert.Equal(29, videos.Count);
            Assert.DoesNotContain(videos, v => v.VideoId == "ecCricket26");
            Assert.Equal("ecCricket30", videos.Last().VideoId);
            Assert.Equal(("PT4M13S", "15234"), (videos[0].Duration, videos[0].ViewCount));
        }

        [Theory]
        [InlineData("Islamabad United", "ecCricket16,ecCricket02,ecCricket07")]
        [InlineData("Quetta Gladiators", "")]
        public async Task Search_FindsTitles_OfTheChannel_NewestFirst_WithoutLicensedOrPlaylists(string query, string ids)
        {
            // Results are ordered newest first, so the expected ids are out of numeric order; the
            // second query returns no videos at all.
            var videos = await VirtualUniversityFeeds.GetSearchPlayListItems("CS", query);

            Assert.Equal(ids, string.Join(",", videos.items.Select(v => v.VideoId)));
        }

        [Fact]
        public async Task StreamAddress_IsTheHighestMp4WithAudio()
        {
            var video = await YoutubeFeeds.GetVideoUri("ecCricket01");

            // Among MP4 streams that carry audio the 720-line one is chosen, and its address must
            // answer 200.
            Assert.Equal((".mp4", 720), (video.VideoExtension, video.Resolution));
            using var http = new HttpClient();
            Assert.Equal(HttpStatusCode.OK, (await http.GetAsync(video.DownloadUrl)).StatusCode);
        }

        [Fact]
        public async Task Resolver_LeavesOutEncipheredStreams_AndSignsTheOthers()
        {
            var streams = (await DownloadUrlResolver.GetDownloadUrlsAsync(ServerSettings.WatchUrl + "ecCricket01")).ToList();

            // Format codes come back in this order with enciphered streams left out, and every
            // returned address must answer 200, showing it is signed where needed.
            Assert.Equal(new[] { 22, 43, 18, 36, 137, 136, 140 }, streams.Select(s => s.FormatCode));
            using var http = new HttpClient();
            foreach (var stream in streams)
                Assert.Equal(HttpStatusCode.OK, (await http.GetAsync(stream.DownloadUrl)).StatusCode);
        }

        [Fact]
        public async Task UnavailableAndUnreadablePages()
        {
            // A removed video makes GetVideoUri give null, while the resolver throws
            // VideoNotAvailableException carrying the page's reason; a page whose player config is
            // cut short throws YoutubeParseException.
            Assert.Null(await YoutubeFeeds.GetVideoUri("ecCricket13"));
            var removed = await Assert.ThrowsAsync<VideoNotAvailableException>(() => DownloadUrlResolver.GetDownloadUrlsAsync(ServerSettings.WatchUrl + "ecCricket13"));
            Assert.Equal("This video has been removed by the user.", removed.Message);
            await Assert.ThrowsAsync<VideoNotAvailableException>(() => DownloadUrlResolver.GetDownloadUrlsAsync(ServerSettings.WatchUrl + "unknown"));

            using var garbled = new OwnListener((path, body) => (200, "<script>ytplayer.config = {\"args\": [;</script>"));
            await Assert.ThrowsAsync<YoutubeParseException>(() => DownloadUrlResolver.GetDownloadUrlsAsync(garbled.BaseUrl + "watch?v=x"));
        }
    }
}
