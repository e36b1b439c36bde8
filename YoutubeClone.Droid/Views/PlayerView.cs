/*
 * Player activity. A YoutubeFeeds lookup turns the selected video's id into a stream URL, which
 * plays in a VideoView with a MediaController. Playback restarts whenever the view model reports a
 * new SelectedVideo. A fullscreen button passes the id to FullScreenActivity and waits for a
 * result. PlayerWebViewClient keeps each link inside the WebView that raised it.
 */
using System;
using Android.Views;
using Android.Widget;
using YoutubeClone.Droid.ViewModels;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;
using DataAccessLayer.Youtube.Helper;
using YoutubeExtractor;
using YoutubeClone.Droid.Converters;

namespace YoutubeClone.Droid.Views
{
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class PlayerView : BaseView
	{
		public PlayerView()
			: base()
		{
		}

		private PlayerViewModel PageViewModel
		{
			get { return (PlayerViewModel)ViewModel; }
		}

		public override void StartView()
		{
			SetContentView(Resource.Layout.PlayerView);

			AddBanner(Resource.Id.bannerContainer, AppHelper.AdsUnitType.PlayerPage);

			var set = this.CreateBindingSet<PlayerView, PlayerViewModel>();
			set.Bind(BindableProgress).For(p => p.Visible).To(vm => vm.ProgressBarVisibility);
			set.Apply();

			// PlayVideo returns at its first await, so the rest of setup continues while the
			// lookup runs.
			PlayVideo(PageViewModel.SelectedVideo.PlayUrl);

			Button btn_fullscreen = (Button)FindViewById(Resource.Id.btn_fullscreen);
			btn_fullscreen.Click += delegate
			{
				Android.Content.Intent intent = new Android.Content.Intent(this, typeof(FullScreenActivity));
				intent.PutExtra("VideoId", PageViewModel.SelectedVideo.VideoId);
				// The layout id PlayerRequestCode serves as the request code that identifies this
				// activity's result.
				this.StartActivityForResult(intent, Resource.Id.PlayerRequestCode);
			};

			PageViewModel.PropertyChanged += PageViewModel_PropertyChanged;
		}

		/// <summary>
		/// A video tapped in the list takes the place of the one playing.
		/// </summary>
		void PageViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedVideo")
			{
				PlayVideo(PageViewModel.SelectedVideo.PlayUrl);
			}
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
		}

		/// <summary>
		/// This is async void, so callers can't await it. Any exception from the lookup or playback
		/// is caught here and leaves the view as it was.
		/// </summary>
		private async void PlayVideo(string url)
		{
			try
			{
				// The stream is resolved from SelectedVideo.VideoId.
				YoutubeExtractor.VideoInfo videoInfo = await YoutubeFeeds.GetVideoUri(PageViewModel.SelectedVideo.VideoId);

				// If no stream info is found, the video view is left untouched.
				if (videoInfo != null)
				{
					string videoUrl = videoInfo.DownloadUrl;
					VideoView videoView = (VideoView)FindViewById(Resource.Id.VideoPlayerWebView);
					// Each call creates a new controller, so a changed selection rebinds the
					// controls to the same VideoView.
					MediaController mediaController = new MediaController(this);

					// The anchor places the controls over the video, and the VideoView itself is
					// the player they drive.
					mediaController.SetAnchorView(videoView);
					mediaController.SetMediaPlayer(videoView);

					videoView.SetMediaController(mediaController);

					Android.Net.Uri videoUri = Android.Net.Uri.Parse(videoUrl);
					videoView.SetVideoURI(videoUri);
					videoView.Start();
				}
			}
			catch (Exception)
			{
			}
		}
	}

	public class PlayerWebViewClient : Android.Webkit.WebViewClient
	{
		/// <summary>
		/// Loading the URL into the same view and returning true keeps navigation in this WebView
		/// instead of handing it to another app.
		/// </summary>
		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
		{
			view.LoadUrl(url);
			return true;
		}
	}

}
