/*
 * Builds the start page once BaseView has made the loading overlay. It sets the layout, adds a
 * main-page banner, binds the overlay's visibility and the action bar title to
 * StreamPageViewModel, and then sets the title directly as well.
 */
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;
using YoutubeClone.Droid.ViewModels;

namespace YoutubeClone.Droid.Views
{
    /// <summary>
    /// The start page of tiles; a tile opens the teams page or a web page.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StreamPageView : BaseView
    {
        public StreamPageView()
            : base()
        {

        }

        /// <summary>
        /// A plain cast of the base ViewModel, so pairing this activity with another view model
        /// type throws InvalidCastException on first use.
        /// </summary>
        private StreamPageViewModel PageViewModel
        {
            get { return (StreamPageViewModel)ViewModel; }
        }

        public override void StartView()
        {
            SetContentView(Resource.Layout.StreamPageView);

            // This must follow SetContentView, because AddBanner looks for bannerContainer in the
            // layout that was just set.
            AddBanner(Resource.Id.bannerContainer, AppHelper.AdsUnitType.MainPage);

            var set = this.CreateBindingSet<StreamPageView, StreamPageViewModel>();
            set.Bind(BindableProgress).For(p => p.Visible).To(vm => vm.ProgressBarVisibility);
            set.Bind(ActionBar).For(p => p.Title).To(vm => vm.PageTitle);
            set.Apply();

            ActionBar.Title = PageViewModel.PageTitle;
        }
    }
}
