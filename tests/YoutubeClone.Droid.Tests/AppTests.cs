using System.Collections.Generic;
using AndroidDevice;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using AppBussinessEntities.Model;
using BusinessLogicLayer;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using ViewModelShared.ViewModels;
using Xunit;
using YoutubeClone.Tests;
using static YoutubeClone.Droid.Tests.DeviceTests;

namespace YoutubeClone.Droid.Tests
{
    /// <summary>
    /// The app's screens, each by the steps a person takes on the device.
    /// </summary>
    public class AppTests
    {
        [Fact]
        public void Launch_OpensTheStartPageOfTiles_WithItsBanner()
        {
            using var phone = Launch();
            var screen = phone.Screen();
            Assert.StartsWith("activity: StreamPageView\ntitle: Easy Cricket\n", screen);
            // The seven tiles in this order are what TapRow numbers refer to in later tests: row 3
            // is VIDEOS and row 4 is FIXTURES.
            Assert.Contains("list #TileList (7 rows)\n  1: text \"NEWS\"\n  2: text \"PHOTOS\"\n  3: text \"VIDEOS\"\n  4: text \"FIXTURES\"\n" +
                "  5: text \"RESULTS\"\n  6: text \"SQUAD\"\n  7: text \"GROUNDS\"\nbanner YOUR_ANDROID_MAIN_PAGE_AD_UNIT_ID", screen);
        }

        [Fact]
        public void InfoTile_ShowsItsPage_AndLinksOpenInTheSameView()
        {
            using var phone = Launch();
            phone.TapRow(4);
            Assert.Equal("activity: WebPageView\ntitle: FIXTURES\nweb #PageWebView http://solvovan.example/PSL/fixtures.html\n", phone.Screen());
            // FollowLink stands for a link tapped inside the page; the expected screen keeps the
            // same activity and title, so the new page loads in the same web view.
            phone.FollowLink("http://solvovan.example/PSL/next.html");
            Assert.Contains("activity: WebPageView\ntitle: FIXTURES\nweb #PageWebView http://solvovan.example/PSL/next.html", phone.Screen());
        }

        [Fact]
        public void VideosTile_OpensTheFiveTeams_EachWithItsImage()
        {
            using var phone = Launch();
            phone.TapRow(3);
            var screen = phone.Screen();
            Assert.StartsWith("activity: MainPageView\ntitle: Easy Cricket\n", screen);
            Assert.Contains("list #TeamList (5 rows)", screen);
            Assert.Contains("  5: image http://livepslt20.com/", screen);
            Assert.Contains("| text \"Quetta Gladiators\"", screen);
        }

        [Fact]
        public void Team_ListsItsVideos_OrSaysNoVideo()
        {
            using var phone = Launch();
            phone.TapRow(3);
            phone.TapRow(1);
            var screen = phone.Screen();
            Assert.StartsWith("activity: SearchView\ntitle: Karachi Kings\n", screen);
            // Counts the text cells whose text contains the team name; only cells after a "| "
            // separator match, so a row's leading image is never counted.
            Assert.Equal(5, Regex.Matches(screen, @"\| text ""[^""]*Karachi Kings[^""]*""").Count);

            phone.Back();
            phone.TapRow(5);
            // Row 5 is Quetta Gladiators, which has no videos: an alert comes first, and only
            // after OK does the empty-result text stand where the video list would be.
            Assert.Contains("alert: \"Alert\" \"No Video\" [OK]", phone.Screen());
            phone.PressDialogButton("OK");
            screen = phone.Screen();
            Assert.Contains("title: Quetta Gladiators\n", screen);
            Assert.Contains("text #NoResultView \"No Video Found\"", screen);
            Assert.DoesNotContain("#VideoList", screen);
        }

        [Fact]
        public void Search_ListsTheVideosMatchingTypedText()
        {
            using var phone = Launch();
            phone.Tap("btn_search");
            Assert.Contains("title: Search for Videos\nedit #txt_search \"\"\nlist #VideoList (0 rows)", phone.Screen());
            phone.Type("txt_search", "super over");
            // The regex fixes the row layout: the default thumbnail at i.ytimg.com, a duration
            // shown as mm:ss, and the view count with thousands separators.
            Assert.Matches(@"list #VideoList \(1 rows\)\n  1: image https://i.ytimg.com/vi/\w+/default.jpg \| text ""[^""]*super over"" \| text ""\d\d:\d\d"" \| text ""[\d,]+ Views""", phone.Screen());
        }

        [Fact]
        public async Task Playlists_ComeFromTheServer_ThenALaterStartReadsTheCacheAndRefreshesIt()
        {
            using (var phone = Launch())
            {
                phone.Tap("btn_playlist");
                Assert.Contains("list #PlayList (27 rows)", phone.Screen());
            }

            // Stages a one-playlist cache file in the folder the app reads its cache from; the
            // next Launch keeps the files (clearFiles: false), so the playlist screen must show
            // this stale entry first.
            var stale = new PlayList();
            stale.items.Add(new PlayListItem { PlayListId = "PLecHighlights", Title = "Cached" });
            var cacheFile = Path.Combine(Phone.Current.FilesDir, PlayListManager.PlayListKey);
            File.WriteAllText(cacheFile, Newtonsoft.Json.JsonConvert.SerializeObject(stale));
            using (var phone = Launch(clearFiles: false))
            {
                phone.Tap("btn_playlist");
                Assert.Matches(@"list #PlayList \(1 rows\)\n  1: .*text ""Cached""", phone.Screen());
                // The refresh runs in the background, so the test polls until the file holds
                // PLecAnalysis, which the stale copy lacks; its appearance shows the cache was
                // rewritten.
                await TestWait(() => File.ReadAllText(cacheFile).Contains("PLecAnalysis"));
            }
        }

        [Fact]
        public async Task Playlist_ListsItsVideosWithoutLicensedOnes_AndOpenedAgainFromTheCache()
        {
            using var phone = Launch();
            phone.Tap("btn_playlist");
            phone.TapRow(1);
            Assert.Contains("activity: DetailView\ntitle: All videos\nlist #VideoList (29 rows)", phone.Screen());
            Assert.DoesNotContain("ecCricket26", phone.Screen());

            phone.Back();
            // The second opening runs inside ServicesFixture.WhileDown and must still list the
            // same 29 videos, which the test name puts down to the cache.
            await ServicesFixture.WhileDown(() =>
            {
                phone.TapRow(1);
                Assert.Contains("list #VideoList (29 rows)", phone.Screen());
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void Video_PlaysFullScreen_AtTheHighestMp4WithAudio()
        {
            using var phone = Launch();
            phone.Tap("btn_playlist");
            phone.TapRow(2);
            phone.TapRow(1);
            Assert.Matches(@"^activity: FullScreenActivity\ntitle: \nvideo #FullScreenVideoView http://127.0.0.1:\d+/videoplayback\?v=\w+&itag=22&signature=\w+\n$", phone.Screen());
        }

        [Fact]
        public void Player_PlaysTheGivenVideo_SwapsToATappedOne_AndGoesFullScreen()
        {
            using var phone = Launch();
            // The player takes its list and its starting video from these static navigation
            // parameters, so they are set before the view is shown through the presenter; the
            // starting video is the second entry, ecCricket02.
            BaseViewModel.NavigationParameter = new List<VideoListItem> { new VideoListItem { VideoId = "ecCricket01", Title = "One" }, new VideoListItem { VideoId = "ecCricket02", Title = "Two" } };
            BaseViewModel.VideoNavigationParameter = ((List<VideoListItem>)BaseViewModel.NavigationParameter)[1];
            phone.Run(() => Mvx.Resolve<IMvxViewPresenter>().Show(new MvxViewModelRequest(typeof(ViewModels.PlayerViewModel))));
            Assert.Matches(@"^activity: PlayerView\n.*\nvideo #VideoPlayerWebView \S+v=ecCricket02&itag=22\S+\nbutton #btn_fullscreen ""Full Screen""\nlist #VideoList \(2 rows\)", phone.Screen());

            // TapRow counts from 1, so row 1 is ecCricket01; the player switches to that video,
            // and full screen then keeps it.
            phone.TapRow(1);
            Assert.Contains("v=ecCricket01&itag=22", phone.Screen());
            phone.Tap("btn_fullscreen");
            Assert.Contains("activity: FullScreenActivity\ntitle: \nvideo #FullScreenVideoView http://127.0.0.1", phone.Screen());
            Assert.Contains("v=ecCricket01&itag=22", phone.Screen());
        }

        [Fact]
        public void ShareButton_SharesTheAppWithTheAndroidStoreLink()
        {
            using var phone = Launch();
            phone.Tap("btn_share");
            Assert.Contains("share: \"Easy Cricket\" \"Check out this application : Easy Cricket\\nDownload this App:\\nhttps://apps.example/android\"", phone.Screen());
            phone.Back();
            // From the Videos page the share sheet is checked only by its title.
            phone.TapRow(3);
            phone.Tap("btn_share");
            Assert.Contains("share: \"Easy Cricket\"", phone.Screen());
        }

        [Fact]
        public void PlaylistOptions_SharesThePlaylistLink()
        {
            using var phone = Launch();
            phone.Tap("btn_playlist");
            // TapRow with a widget name taps that widget inside the row, here the options button
            // of row 2, Match highlights; the shared link is YouTube's embed address for the whole
            // playlist.
            phone.TapRow(2, "btn_options");
            Assert.Contains("share: \"Match highlights\" \"Check out this playlist:\\nhttps://www.youtube.com/embed/videoseries?list=PLecHighlights\\n", phone.Screen());
        }

        [Fact]
        public void Up_ClosesDetail_AndFinishesSearchAndTeams()
        {
            using var phone = Launch();
            phone.Tap("btn_playlist");
            phone.TapRow(2);
            // Up from the detail returns to the playlist screen; Back then returns to the start
            // page so the VIDEOS tile can be opened.
            phone.Up();
            Assert.StartsWith("activity: PlayListView\n", phone.Screen());
            phone.Back();
            phone.TapRow(3);
            phone.Tap("btn_search");
            // Search was opened from MainPageView, so Up returns there, and a second Up reaches
            // the start page.
            phone.Up();
            Assert.StartsWith("activity: MainPageView\n", phone.Screen());
            phone.Up();
            Assert.StartsWith("activity: StreamPageView\n", phone.Screen());
        }

        [Fact]
        public void FirstView_ShowsHelloInATextAndAnEditBoundToIt()
        {
            using var phone = Launch();
            phone.Start("FirstView");
            Assert.Equal("activity: FirstView\ntitle: \ntext #lbl_hello \"Hello MvvmCross\"\nedit #txt_hello \"Hello MvvmCross\"\n", phone.Screen());
            // Typing into the edit changes the label too, so both show the same bound view-model
            // value.
            phone.Type("txt_hello", "Hi");
            Assert.Contains("text #lbl_hello \"Hi\"\nedit #txt_hello \"Hi\"", phone.Screen());
        }

        private static async Task TestWait(System.Func<bool> condition)
        {
            // Polls every 25 ms for at most 200 tries, about 5 seconds; the final assertion makes
            // a timeout fail the test instead of ending quietly.
            for (int i = 0; i < 200 && !condition(); i++)
                await Task.Delay(25);
            Assert.True(condition());
        }
    }
}
