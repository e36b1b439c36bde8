/*
 * Checks the course catalogue, the ad unit chosen for each device and page, and the text handed to
 * the share sheet when a video is shared.
 */
using System.Linq;
using System.Threading.Tasks;
using AppBussinessEntities;
using AppHelper;
using AppHelper.Manager;
using DataAccessLayer.Youtube.Helper;
using Xunit;

namespace YoutubeClone.Tests
{
    public class LibraryCallTests
    {
        [Fact]
        public void Catalogue_GivesEachCategoryOnce_AndTheCoursesOfOne()
        {
            var categories = VirtualUniversityFeeds.Courses();
            Assert.Equal("ABF", categories[0].Code);
            Assert.Equal("Accounting, Banking & Finance", categories[0].Title);
            // Comparing the count of distinct codes with the list length proves no category
            // appears twice.
            Assert.Equal(categories.Count, categories.Select(c => c.Code).Distinct().Count());

            var sociology = VirtualUniversityFeeds.CoursesItems("SOC");
            // Courses are picked by their category code; an unknown code gives an empty list, not
            // null.
            Assert.Equal(new[] { "SOC101", "SOC401" }, sociology.Select(c => c.Code));
            Assert.Empty(VirtualUniversityFeeds.CoursesItems("NONE"));
        }

        [Fact]
        public void AdUnit_FollowsDeviceAndPage_AndIsNullForPairsNotListed()
        {
            Assert.Equal(AdsUnitConstant.AndroidMainPage, GoogleAdsManager.GetAdsUnitAds(DeviceType.Droid, AdsUnitType.MainPage));
            Assert.Equal(AdsUnitConstant.AndroidPlayListPage, GoogleAdsManager.GetAdsUnitAds(DeviceType.Droid, AdsUnitType.PlayListPage));
            Assert.Equal(AdsUnitConstant.IosInnerPageUnitId, GoogleAdsManager.GetAdsUnitAds(DeviceType.Iphone, AdsUnitType.InnerPage));
            // Only listed device and page pairs have a unit; an iPhone main page, an Android inner
            // page and an iPad inner page give null.
            Assert.Null(GoogleAdsManager.GetAdsUnitAds(DeviceType.Iphone, AdsUnitType.MainPage));
            Assert.Null(GoogleAdsManager.GetAdsUnitAds(DeviceType.Droid, AdsUnitType.InnerPage));
            Assert.Null(GoogleAdsManager.GetAdsUnitAds(DeviceType.Ipad, AdsUnitType.InnerPage));
        }

        [Fact]
        public async Task ShareVideoItem_SharesTheVideosWatchLink()
        {
            // Start registers TestApp as the IShare service, so the shared subject and text land
            // in app.Shared, joined by a newline.
            var app = TestApp.Start();
            var video = (await YoutubeFeeds.GetPlayListItems("PLecHighlights")).items[0];

            ShareContent.ShareVideoItem(video, Platform.Android);

            Assert.Equal(video.Title + "\nCheck out this Video:\nhttps://www.youtube.com/watch?v=" + video.VideoId +
                "\n\nTo watch more download this App:\nhttps://apps.example/android", app.Shared);
        }
    }
}
