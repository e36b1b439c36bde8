using System;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using AppBussinessEntities.Model;
using DataAccessLayer.Youtube.Helper;
using System.Threading.Tasks;
using LocalCache;
using System.Linq;

namespace BusinessLogicLayer
{
	public class PlayListManager
	{
		private static readonly IMvxFileStore fileStore = Mvx.Resolve<IMvxFileStore> ();
		private IMvxJsonConverter serializer;
		/// <summary>
		/// Used as the file name for the cached playlist container.
		/// </summary>
		public const string PlayListKey = "PlayListKey";
		public const string VideosListKey = "VideosKey";
		public PlayListManager ()
		{
			serializer = Mvx.Resolve<IMvxJsonConverter> ();
		}
		
		/// <summary>
		/// Gets all from local database.
		/// </summary>
		/// <returns>The all from local database.</returns>
		public PlayList GetAllPlayListsFromLocalDatabase ()
		{
			try {
				// A container already held in SharedData skips the file read, so later server
				// refreshes are not seen here.
				if (SharedData.PlayListContainer != null)
					return SharedData.PlayListContainer;
				
				string strPlayListObject = string.Empty;
				
				if (fileStore.Exists (PlayListKey)) {
					fileStore.TryReadTextFile (PlayListKey, out strPlayListObject);
				}
				
				if (string.IsNullOrEmpty (strPlayListObject)) {
					return null;
				}
				
				var obj = serializer.DeserializeObject<PlayList> (strPlayListObject);
				
				// A cached container with no items is reported as null, the same as no cache.
				return obj.items.Count > 0 ? obj : null;
			} catch (Exception) {
				
				return null;
			}
		}
		
		/// <summary>
		/// Gets all play lists.
		/// </summary>
		/// <returns>The all play lists.</returns>
		public async Task<PlayList> GetAllPlayLists ()
		{
			try {
				
				if (SharedData.PlayListContainer != null)
					return SharedData.PlayListContainer;
				
				string strPlayListObject = string.Empty;
				
				if (fileStore.Exists (PlayListKey)) {
					fileStore.TryReadTextFile (PlayListKey, out strPlayListObject);
				}
				
				// With no cached file, the caller waits for the server; otherwise the cached copy
				// is returned at once.
				if (string.IsNullOrEmpty (strPlayListObject)) {
					var fromServer = await GetAllPlayListsFromServer ();
					return fromServer.items.Count > 0 ? (SharedData.PlayListContainer = fromServer) : fromServer;
				}
				
				// Not awaited, so the refresh rewrites the file in the background and its failures
				// never reach this catch.
				GetAllPlayListsFromServer ();
				
				var obj = serializer.DeserializeObject<PlayList> (strPlayListObject);
				
				SharedData.PlayListContainer = obj;
				
				// An empty list is still stored in SharedData before null is returned.
				return obj.items.Count > 0 ? (SharedData.PlayListContainer = obj) : null;
			} catch (Exception) {
				return null;
			}
		}
		
		/// <summary>
		/// Gets all play lists from server.
		/// </summary>
		/// <returns>The all play lists from server.</returns>
		public async Task<PlayList> GetAllPlayListsFromServer ()
		{
			var obj = await VirtualUniversityFeeds.GetPlayLists ("CS");
			
			var strData = serializer.SerializeObject (obj);
			
			// Overwrites the cached file that GetAllPlayLists and GetAllPlayListsFromLocalDatabase
			// read.
			fileStore.WriteFile (PlayListKey, strData);
			
			return obj;
		}
		
		/// <summary>
		/// Gets the search play list items.
		/// </summary>
		/// <returns>The search play list items.</returns>
		/// <param name="query">Query.</param>
		public async Task<VideoList> GetSearchPlayListItems (string query)
		{
			var objVideoList = await VirtualUniversityFeeds.GetSearchPlayListItems ("CS", query);
			
			return objVideoList;
		}
		
		public async Task<VideoList> GetAllPlayListVideos (string playListId)
		{
			try {
				
				string strVideoObject = string.Empty;
				
				// The playlist id itself is the cache file name for that playlist's videos.
				if (fileStore.Exists (playListId)) {
					fileStore.TryReadTextFile (playListId, out strVideoObject);
				}
				
				if (string.IsNullOrEmpty (strVideoObject)) {
					return await GetAllPlayListVideosFromServer (playListId);
				}
				
				var obj = serializer.DeserializeObject<VideoList> (strVideoObject);
				
				// A SharedData.PlayListContainer not yet loaded counts as the playlist not found.
				var playListItem = SharedData.PlayListContainer == null ? null : SharedData.PlayListContainer.items.FirstOrDefault (x => x.PlayListId == playListId);
				
				if (playListItem != null) {
					// A count differing from the playlist's VideoCount, or a playlist not found,
					// starts a background refresh while the stale copy is returned.
					if (obj.items.Count != playListItem.VideoCount) {
						GetAllPlayListVideosFromServer (playListId);
					}
				} else {
					GetAllPlayListVideosFromServer (playListId);
				}
				
				return obj;
			} catch (Exception) {
				return null;
			}
		}
		
		/// <summary>
		/// Gets all play list videos from server.
		/// </summary>
		/// <returns>The all play list videos from server.</returns>
		/// <param name="playListId">Play list identifier.</param>
		public async Task<VideoList> GetAllPlayListVideosFromServer (string playListId)
		{
			var obj = await YoutubeFeeds.GetPlayListItems (playListId);
			
			var strData = serializer.SerializeObject (obj);
			
			fileStore.WriteFile (playListId, strData);
			
			return obj;
		}
	}
}
