using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using DataAccessLayer.Youtube.Helper;

namespace YoutubeClone.Droid.Views
{
	/// <summary>
	/// Plays the video named by the "VideoId" extra across the whole screen.
	/// </summary>
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Landscape)]
	public class FullScreenActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.FullScreenActivity);

			PlayVideo(Intent.GetStringExtra("VideoId"));
		}

		/// <summary>
		/// Like the player screen, a video without a playable stream simply does not start.
		/// </summary>
		private async void PlayVideo(string videoId)
		{
			try
			{
				YoutubeExtractor.VideoInfo videoInfo = await YoutubeFeeds.GetVideoUri(videoId);

				if (videoInfo != null)
				{
					VideoView videoView = FindViewById<VideoView>(Resource.Id.FullScreenVideoView);
					MediaController mediaController = new MediaController(this);
					mediaController.SetAnchorView(videoView);
					mediaController.SetMediaPlayer(videoView);
					videoView.SetMediaController(mediaController);

					videoView.SetVideoURI(Android.Net.Uri.Parse(videoInfo.DownloadUrl));
					videoView.Start();
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
