/*
 * Builds share text for a playlist, video or the app, ends each with a store link chosen by
 * platform, and passes a title and that text to the IShare service.
 */
using Cirrious.CrossCore;
using AppBussinessEntities.Model;
using MvvmCross.Share;

namespace AppBussinessEntities
{
    public class ShareContent
    {
        public ShareContent()
        {

        }
        public static void SharePlayList(PlayListItem parameter, Platform platform)
        {
            var _ShareCommentContent = GetPlayListMessage(parameter.PlayListId, platform);
			// Resolved from the MvvmCross container on every call, so an IShare must be registered
			// before any share method runs.
			var share = Mvx.Resolve<IShare>();
			share.ShareContext(parameter.Title, _ShareCommentContent);
        }
        public static void ShareVideoItem(VideoListItem parameter, Platform platform)
        {
            var _ShareCommentContent = GetVideoMessage(parameter.PlayUrl, platform);
			var share = Mvx.Resolve<IShare>();
			share.ShareContext(parameter.Title, _ShareCommentContent);
        }
        public static void ShareApplication(string appname, Platform platform)
        {
            var _ShareCommentContent = GetApplicationMessage(appname, platform);
			var share = Mvx.Resolve<IShare>();
			// The app name serves both as the share title and inside the message.
			share.ShareContext(appname, _ShareCommentContent);
        }
        static string GetPlayListMessage(string playlistId, Platform platform)
        {
			// The playlist id is appended as the list query value, e.g. id PL1 ends the link with
			// list=PL1.
			var message = "Check out this playlist:\nhttps://www.youtube.com/embed/videoseries?list="+playlistId+"\n\nTo watch more download this App:\n";
			message += GetApplicationUrl (platform);
			return message;
        }
        static string GetVideoMessage(string url, Platform platform)
        {
			var message = "Check out this Video:\n"+url+"\n\nTo watch more download this App:\n";
			message += GetApplicationUrl (platform);
			return message;
        }
        public static string GetApplicationMessage(string appname,Platform platform)
        {
			var message = "Check out this application : "+appname+"\nDownload this App:\n";	
			message += GetApplicationUrl (platform);
			return message;
        }

		static string GetApplicationUrl(Platform platform){
			var url = string.Empty;
			// Only Android picks the Android link; iOS and any other value fall to the iOS link.
			if (platform == Platform.Android){
				url = "https://apps.example/android";
			}else{
				url = "https://apps.example/ios";
			}
			return url;
		}
    }
    public enum Platform
    {
        iOS,
        Android
    }
}
