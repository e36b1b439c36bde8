using System.Collections.Generic;
using System.Threading.Tasks;
using AppBussinessEntities.Model;
using Cirrious.CrossCore;
using MvvmCross.MessageDialog;
using ViewModelShared.ViewModels;
using Xunit;
using Vm = YoutubeClone.Droid.ViewModels;

namespace YoutubeClone.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void StartPage_VideosTileOpensTheTeams_OtherTilesTheirWebPage()
        {
            var app = TestApp.Start();
            var start = new Vm.StreamPageViewModel();

            start.DocumentSelectedCommand.Execute(start.LatestVideosList.Find(t => t.Title == "VIDEOS"));
            start.DocumentSelectedCommand.Execute(start.LatestVideosList.Find(t => t.Title == "FIXTURES"));
            var page = new Vm.WebPageViewModel();
            page.Init();

            Assert.Equal(new[] { typeof(Vm.MainPageViewModel), typeof(Vm.WebPageViewModel) }, app.Shown);
            Assert.Equal("FIXTURES", page.PageTitle);
            Assert.Equal("http://solvovan.example/PSL/fixtures.html", page.Url);
        }

        [Fact]
        public void SearchButton_AfterATeam_OpensAnEmptySearchWithItsOwnTitle()
        {
            var app = TestApp.Start();
            var teams = new Vm.MainPageViewModel();
            teams.DocumentSelectedCommand.Execute(teams.LatestVideosList[0]);
            Assert.Equal("Karachi Kings", ((PlayListItem)BaseViewModel.NavigationParameter).Title);

            teams.NavigateToSearchCommand.Execute(null);
            var search = new Vm.SearchViewModel();
            search.Init();

            Assert.Equal(new[] { typeof(Vm.SearchViewModel), typeof(Vm.SearchViewModel) }, app.Shown);
            Assert.Equal("Search for Videos", search.PageTitle);
            Assert.Null(search.SearchListVideos);
            Assert.False(search.ProgressBarVisibility);
        }

        [Fact]
        public void Player_PlaysTheGivenVideo_AndATappedOneTakesItsPlace()
        {
            TestApp.Start();
            var videos = new List<VideoListItem> { new VideoListItem { VideoId = "a" }, new VideoListItem { VideoId = "b" } };
            BaseViewModel.NavigationParameter = videos;
            BaseViewModel.VideoNavigationParameter = videos[1];
            var player = new Vm.PlayerViewModel();
            player.Init();
            Assert.Same(videos[1], player.SelectedVideo);

            player.DocumentSelectedCommand.Execute(videos[0]);
            Assert.Same(videos[0], player.SelectedVideo);
            Assert.Same(videos, player.PlayListVideos);
        }

        [Fact]
        public void Detail_ClosesItself()
        {
            var app = TestApp.Start();
            BaseViewModel.NavigationParameter = new PlayListItem { Title = "Highlights", PlayListId = "none" };
            var detail = new Vm.DetailViewModel();

            detail.Close();

            Assert.Same(detail, Assert.Single(app.Closed));
        }

        [Fact]
        public async Task Job14_Splash_AsksToTryAgainWithoutPlaylists_ThenShowsTheMainPage()
        {
            var app = TestApp.Start();

            await ServicesFixture.WhileDown(async () =>
            {
                Mvx.IocConstruct(typeof(SplashViewModel));
                await TestApp.WaitUntil(() => app.Alerts.Count == 1);
            });
            Assert.Contains("[Try Again|Cancel]", app.Alerts[0]);
            app.Answer.SetResult(DialogButton.OK);

            await TestApp.WaitUntil(() => app.Shown.Count == 1);
            Assert.Equal(typeof(MainPageViewModel), app.Shown[0]);
        }
    }
}
