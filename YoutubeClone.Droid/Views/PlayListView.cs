/*
 * Playlist activity. It shows the PlaylistView layout with a playlist-page ad banner and binds
 * only the progress indicator to PlayListViewModel in code.
 */
using Android.Views;
using YoutubeClone.Droid.ViewModels;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;

namespace YoutubeClone.Droid.Views
{
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class PlayListView : BaseView
	{
		public PlayListView() : base()
		{
		}

		public override void StartView()
		{
			SetContentView(Resource.Layout.PlaylistView);

			AddBanner(Resource.Id.bannerContainer, AppHelper.AdsUnitType.PlayListPage);

			var set = this.CreateBindingSet<PlayListView, PlayListViewModel>();
			set.Bind(BindableProgress).For(p => p.Visible).To(vm => vm.ProgressBarVisibility);
			set.Apply();
		}
	}
}
