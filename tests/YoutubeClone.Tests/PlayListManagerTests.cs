/*
 * Checks how PlayListManager combines its file cache with the server: reading the cache alone,
 * answering from the cache before the server replies, and storing server playlists in SharedData
 * on first start. The constructor clears SharedData's playlist container and empties the playlist
 * cache and one playlist's video cache, so each test begins like a first launch.
 */
using System.Linq;
using System.Threading.Tasks;
using AppBussinessEntities.Model;
using BusinessLogicLayer;
using Cirrious.MvvmCross.Plugins.File;
using LocalCache;
using Newtonsoft.Json;
using Xunit;

namespace YoutubeClone.Tests
{
    public class PlayListManagerTests
    {
        /// <summary>
        /// Load registers the file plug-in when missing, so this is the same store the manager
        /// resolves.
        /// </summary>
        private readonly IMvxFileStore store = TestServices.Load();
        private readonly PlayListManager manager;

        public PlayListManagerTests()
        {
            SharedData.PlayListContainer = null;
            store.WriteFile(PlayListManager.PlayListKey, "");
            store.WriteFile("PLecKarachi", "");
            manager = new PlayListManager();
        }

        [Fact]
        public async Task LocalDatabase_GivesTheCachedPlaylists_WithoutTheServer()
        {
            // An empty cache file gives null; after one server load the 27 playlists come back
            // from the cache even with the server stopped.
            Assert.Null(manager.GetAllPlayListsFromLocalDatabase());
            await manager.GetAllPlayListsFromServer();

            await ServicesFixture.WhileDown(() =>
            {
                Assert.Equal(27, manager.GetAllPlayListsFromLocalDatabase().items.Count);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public async Task FirstStart_ServerPlaylistsReachSharedData_SoCachedVideosOpen()
        {
            var playlists = await manager.GetAllPlayLists();
            await manager.GetAllPlayListVideos("PLecKarachi");

            Assert.Same(playlists, SharedData.PlayListContainer);
            // Assert.Same shows SharedData holds the very object returned, and a repeated video
            // request still gives the playlist's five videos.
            Assert.Equal(5, (await manager.GetAllPlayListVideos("PLecKarachi")).items.Count);
        }

        [Fact]
        public async Task CachedVideos_OpenBeforeThePlaylistsAreLoaded_ThenTheServerRefreshesThem()
        {
            var cached = new VideoList();
            cached.items.Add(new VideoListItem { VideoId = "cached" });
            store.WriteFile("PLecKarachi", JsonConvert.SerializeObject(cached));

            // The cached list answers at once; WaitUntil then polls until a background refresh has
            // rewritten the file with a server video id.
            Assert.Equal("cached", (await manager.GetAllPlayListVideos("PLecKarachi")).items.Single().VideoId);
            await TestApp.WaitUntil(() => store.TryReadTextFile("PLecKarachi", out var text) && text.Contains("ecCricket01"));
        }

        [Fact]
        public async Task CachedPlaylists_AnswerFirst_ThenTheServerRefreshesTheCache()
        {
            var cached = new PlayList();
            cached.items.Add(new PlayListItem { PlayListId = "PLcached", Title = "Cached" });
            store.WriteFile(PlayListManager.PlayListKey, JsonConvert.SerializeObject(cached));

            string Cache() => store.TryReadTextFile(PlayListManager.PlayListKey, out var text) ? text : "";

            Assert.Equal("Cached", (await manager.GetAllPlayLists()).items.Single().Title);
            await TestApp.WaitUntil(() => Cache().Contains("PLecAllVideos"));
        }
    }
}
