/*
 * Drives the shared view models with TestApp in place of the platform, checking navigation, the
 * search page's starting state and the splash screen's retry dialog.
 */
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
        public void SearchButton_AfterATeam_OpensAnEmptySearchWithItsOwnTitle()
        {
            var app = TestApp.Start();
            var teams = new Vm.MainPageViewModel();
            teams.DocumentSelectedCommand.Execute(teams.LatestVideosList[0]);
            Assert.Equal("Karachi Kings", ((PlayListItem)BaseViewModel.NavigationParameter).Title);

            teams.NavigateToSearchCommand.Execute(null);
            var search = new Vm.SearchViewModel();
            search.Init();

            // Both selecting a team and pressing search show SearchViewModel, yet Init must start
            // with no results and no progress bar.
            Assert.Equal(new[] { typeof(Vm.SearchViewModel), typeof(Vm.SearchViewModel) }, app.Shown);
            Assert.Equal("Search for Videos", search.PageTitle);
            Assert.Null(search.SearchListVideos);
            Assert.False(search.ProgressBarVisibility);
        }

        [Fact]
        public async Task Splash_AsksToTryAgainWithoutPlaylists_ThenShowsTheMainPage()
        {
            var app = TestApp.Start();

            await ServicesFixture.WhileDown(async () =>
            {
                // Built while the server is stopped, so its playlist load fails and it asks the
                // user; answering OK after the restart leads to the main page.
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
