/*
 * Builds the search results screen: it sets the layout, inserts the search-page banner, then binds
 * the loading overlay and action bar title to SearchViewModel. Each later SelectedVideo change on
 * the view model launches the full-screen player.
 */
using Android.Views;
using Android.Widget;
using YoutubeClone.Droid.ViewModels;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;
using Android.Content;
using YoutubeClone.Droid.Converters;

namespace YoutubeClone.Droid.Views
{
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SearchView : BaseView
	{
		public SearchView()
			: base()
		{
		}
		private SearchViewModel PageViewModel
		{
			get { return (SearchViewModel)ViewModel; }
		}

		public override void StartView()
		{
			// The layout goes in first so that bannerContainer exists when AddBanner looks it up.
			SetContentView(Resource.Layout.SearchView);
			ActionBar.SetDisplayHomeAsUpEnabled(true);

			AddBanner(Resource.Id.bannerContainer, AppHelper.AdsUnitType.SearchPage);

			var set = this.CreateBindingSet<SearchView, SearchViewModel>();
			set.Bind(BindableProgress).For(p => p.Visible).To(vm => vm.ProgressBarVisibility);
			set.Bind(ActionBar).For(p => p.Title).To(vm => vm.PageTitle);
			set.Apply();

			// Assigns the title directly, so it is shown before the binding pushes any value.
			ActionBar.Title = PageViewModel.PageTitle;
			PageViewModel.PropertyChanged += PageViewModel_PropertyChanged;
		}



		/// <summary>
		/// Same hand-off as the detail screen: opens the full-screen player with the selected
		/// video's id.
		/// </summary>
		void PageViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedVideo")
			{
				// VideoId is read straight off SelectedVideo, so the view model must never raise
				// this change with a null selection.
				var videoId = PageViewModel.SelectedVideo.VideoId;
				Android.Content.Intent intent = new Android.Content.Intent(this, typeof(FullScreenActivity));
				// Passes the id under the "VideoId" key, the same key the detail and player
				// screens use.
				intent.PutExtra("VideoId", videoId);
				this.StartActivity(intent);
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				// Finishes the activity but still passes the item on to the base handler.
				this.Finish();
			}

			return base.OnOptionsItemSelected(item);
		}
	}
}
