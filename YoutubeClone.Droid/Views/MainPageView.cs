/*
 * Main page activity. It shows the MainPageView layout with an ad banner, binds the progress
 * indicator and action-bar title to MainPageViewModel, and turns on the action-bar home button.
 * Pressing home finishes this activity directly rather than going through the view model.
 */
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;
using YoutubeClone.Droid.ViewModels;

namespace YoutubeClone.Droid.Views
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainPageView : BaseView
    {
        public MainPageView()
            : base()
        {

        }

        private MainPageViewModel PageViewModel
        {
            get { return (MainPageViewModel)ViewModel; }
        }

        public override void StartView()
        {
            SetContentView(Resource.Layout.MainPageView);

            AddBanner(Resource.Id.bannerContainer, AppHelper.AdsUnitType.MainPage);

            // Only progress visibility and the title are bound here.
            var set = this.CreateBindingSet<MainPageView, MainPageViewModel>();
            set.Bind(BindableProgress).For(p => p.Visible).To(vm => vm.ProgressBarVisibility);
            set.Bind(ActionBar).For(p => p.Title).To(vm => vm.PageTitle);
            set.Apply();

            ActionBar.SetHomeButtonEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            // Sets the title once from the current value in addition to the binding.
            ActionBar.Title = PageViewModel.PageTitle;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Returning true marks the press as handled, so the base handler doesn't also
                // process it.
                this.Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
