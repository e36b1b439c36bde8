/*
 * Maps a device and a page placement to an ad unit ID from AdsUnitConstant and returns null when
 * no ID exists for that pair.
 */
namespace AppHelper.Manager
{
	public class GoogleAdsManager
	{
		public GoogleAdsManager()
		{
		}

		static public string GetAdsUnitAds(DeviceType apiCaller, AdsUnitType type)
		{
			switch (apiCaller)
			{
				// The iPhone case has only the inner-page ID, and every other placement returns
				// null.
				case DeviceType.Iphone:
					switch (type)
					{
						case AdsUnitType.InnerPage:
							return AdsUnitConstant.IosInnerPageUnitId;
						default:
							return null;
					}

				// Android has no inner-page ID, so that placement breaks out of the switch to the
				// final null.
				case DeviceType.Droid:
					switch (type)
					{
						case AdsUnitType.MainPage:
							return AdsUnitConstant.AndroidMainPage;
						case AdsUnitType.DetailPage:
							return AdsUnitConstant.AndroidDetailPage;
						case AdsUnitType.SearchPage:
							return AdsUnitConstant.AndroidSearchPage;
						case AdsUnitType.PlayerPage:
							return AdsUnitConstant.AndroidPlayerPage;
						case AdsUnitType.PlayListPage:
							return AdsUnitConstant.AndroidPlayListPage;
						case AdsUnitType.VideoPage_Interstitial:
							return AdsUnitConstant.VideoPage_Interstitial;
					}
					break;
			}
			// Ipad, Windows and WindowsPhone always reach this line and get null.
			return null;
		}
	}
}
