/*
 * Shows the web page of a start-page tile. After setting its layout, it binds the action bar title
 * to WebPageViewModel, sets the title directly, and loads the view model's Url into the
 * PageWebView through a PlayerWebViewClient.
 */
using Android.Webkit;
using Cirrious.MvvmCross.Binding.BindingContext;
using Android.App;
using Android.Content.PM;
using YoutubeClone.Droid.ViewModels;

namespace YoutubeClone.Droid.Views
{
    /// <summary>
    /// Shows the page of a start page tile; links open in the same web view.
    /// </summary>
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WebPageView : BaseView
    {
        public WebPageView()
            : base()
        {

        }

        private WebPageViewModel PageViewModel
        {
            // A plain cast of the base ViewModel, so pairing this activity with another view model
            // type throws InvalidCastException.
            get { return (WebPageViewModel)ViewModel; }
        }

        public override void StartView()
        {
            SetContentView(Resource.Layout.WebPageView);

            var set = this.CreateBindingSet<WebPageView, WebPageViewModel>();
            set.Bind(ActionBar).For(p => p.Title).To(vm => vm.PageTitle);
            set.Apply();

            ActionBar.Title = PageViewModel.PageTitle;

            // The web view exists only after SetContentView above; called earlier, FindViewById
            // would give null.
            WebView webView = FindViewById<WebView>(Resource.Id.PageWebView);
            // The client is set before LoadUrl, so the first navigation already goes through it.
            webView.SetWebViewClient(new PlayerWebViewClient());
            webView.LoadUrl(PageViewModel.Url);
        }
    }
}
