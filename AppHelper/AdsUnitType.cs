/*
 * Lists the page placements that GoogleAdsManager maps to ad unit IDs for each device.
 */
namespace AppHelper
{
	public enum AdsUnitType
	{
		InnerPage,
		MainPage,
		DetailPage,
		PlayerPage,
		PlayListPage,
		SearchPage,
		VideoPage_Interstitial
	}
}
