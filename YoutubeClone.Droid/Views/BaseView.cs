using Android.Gms.Ads;
using Android.OS;
using Android.Widget;
using AppHelper;
using AppHelper.Manager;
using Cirrious.MvvmCross.Droid.Views;

namespace YoutubeClone.Droid.Views
{
	/// <summary>
	/// Base of every screen: once the view model is loaded it makes the loading overlay and lets the screen
	/// build itself in StartView.
	/// </summary>
	public abstract class BaseView : MvxActivity
	{
		public BaseView() : base()
		{
		}

		/// <summary>
		/// Bound by each screen to its view model's busy flag.
		/// </summary>
		public LoadingOverlay BindableProgress { get; private set; }

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			BindableProgress = new LoadingOverlay(this);

			StartView();
		}

		public abstract void StartView();

		/// <summary>
		/// Puts a banner with the page's ad unit into the container of the screen's layout and loads it.
		/// </summary>
		protected void AddBanner(int containerId, AdsUnitType type)
		{
			AdView adView = new AdView(this);
			adView.AdSize = AdSize.SmartBanner;
			adView.AdUnitId = GoogleAdsManager.GetAdsUnitAds(DeviceType.Droid, type);

			LinearLayout container = FindViewById<LinearLayout>(containerId);
			container.AddView(adView);

			adView.LoadAd(new AdRequest.Builder().Build());
		}
	}
}
