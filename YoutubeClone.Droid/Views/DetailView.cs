/*
 * Detail activity. It lays out the page with an ad banner and binds the progress indicator and
 * action-bar title to DetailViewModel. Each time the view model reports SelectedVideo, it opens
 * FullScreenActivity with the video id as the "VideoId" extra. The action-bar home button closes
 * the view model.
 */
using Android.Views;
using Android.Widget;
using YoutubeClone.Droid.ViewModels;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;
using YoutubeClone.Droid.Converters;

namespace YoutubeClone.Droid.Views
{
	[Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
	public class DetailView : BaseView
	{
		public DetailView() : base()
		{

		}

		private DetailViewModel PageViewModel
		{
			get { return (DetailViewModel)ViewModel; }
		}

		public override void StartView()
		{
			SetContentView(Resource.Layout.DetailView);
			ActionBar.SetDisplayHomeAsUpEnabled(true);

			AddBanner(Resource.Id.bannerContainer, AppHelper.AdsUnitType.DetailPage);

			// Bindings take effect only once Apply runs.
			var set = this.CreateBindingSet<DetailView, DetailViewModel>();
			set.Bind(BindableProgress).For(p => p.Visible).To(vm => vm.ProgressBarVisibility);
			set.Bind(ActionBar).For(p => p.Title).To(vm => vm.PageTitle);
			set.Apply();

			// Sets the title once from the current value as well as through the binding.
			ActionBar.Title = PageViewModel.PageTitle;
			PageViewModel.PropertyChanged += PageViewModel_PropertyChanged;
		}

		void PageViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Matched by property name as a string, so renaming the view-model property silently
			// stops the launch.
			if (e.PropertyName == "SelectedVideo")
			{
				// SelectedVideo must be non-null when the change is raised, or this line throws.
				var videoId = PageViewModel.SelectedVideo.VideoId;
				Android.Content.Intent intent = new Android.Content.Intent(this, typeof(FullScreenActivity));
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
			// This is the up button enabled in StartView.
			if (item.ItemId == Android.Resource.Id.Home)
			{
				PageViewModel.Close();
			}

			return base.OnOptionsItemSelected(item);
		}



	}
}
