/*
 * Holds the ad unit ID strings that GoogleAdsManager.GetAdsUnitAds returns for each device and
 * page placement. Only one iOS ID exists, and the interstitial ID is returned for Android only.
 */
namespace AppHelper
{
	public class AdsUnitConstant
	{
		public const string IosInnerPageUnitId = "YOUR_IOS_INNER_PAGE_AD_UNIT_ID";
		public const string AndroidDetailPage = "YOUR_ANDROID_DETAIL_PAGE_AD_UNIT_ID";
		public const string AndroidMainPage = "YOUR_ANDROID_MAIN_PAGE_AD_UNIT_ID";
		public const string AndroidPlayerPage = "YOUR_ANDROID_PLAYER_PAGE_AD_UNIT_ID";
		public const string AndroidPlayListPage = "YOUR_ANDROID_PLAYLIST_PAGE_AD_UNIT_ID";
		public const string AndroidSearchPage = "YOUR_ANDROID_SEARCH_PAGE_AD_UNIT_ID";
		public const string VideoPage_Interstitial = "YOUR_VIDEO_PAGE_INTERSTITIAL_AD_UNIT_ID";
	}
}
