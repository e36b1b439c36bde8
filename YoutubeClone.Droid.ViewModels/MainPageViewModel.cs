/*
 * Android main page view model that adds bindable navigation and share commands to the shared main
 * page logic. Each getter wraps one method in a new MvxCommand. Navigation methods set
 * NavigationParameter before calling ShowViewModel, so it is in place when the next view model is
 * created. Plain search clears it; a tapped playlist item is passed on to the search page.
 */
using ViewModelShared.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using AppBussinessEntities.Model;
using System.Windows.Input;
using AppBussinessEntities;

namespace YoutubeClone.Droid.ViewModels
{
    public class MainPageViewModel : ViewModelShared.ViewModels.MainPageViewModel
    {
        public MainPageViewModel():base()
        { 
        
        }
        //*****************************************************************************************************
        public ICommand NavigateToPlayListCommand
        {
            get { return new MvxCommand(NavigateToPlayList); }
        }
        //Navigate to PlayList
        public void NavigateToPlayList()
        {
            base.ShowViewModel<PlayListViewModel>();
        }
        //*****************************************************************************************************
        public ICommand NavigateToSearchCommand
        {
            get { return new MvxCommand(NavigateToSearchPage); }
        }
        //Navigate to SearchPage
        public void NavigateToSearchPage()
        {
            // Cleared so the search page does not see an item left from an earlier navigation.
            NavigationParameter = null;
            base.ShowViewModel<SearchViewModel>();
        }
        //*****************************************************************************************************
        public ICommand DocumentSelectedCommand
        {
            get { return new MvxCommand<object>(NavigateToTeamVideos); }
        }
        //Navigating to the team's videos (Search Page)
        public void NavigateToTeamVideos(object parameter)
        {
            // A null argument passes the cast and is stored as null; any non-PlayListItem argument
            // throws InvalidCastException.
            NavigationParameter = (PlayListItem)parameter;
            base.ShowViewModel<SearchViewModel>();
        }
        //*****************************************************************************************************
        public ICommand SearchCommand
        {
            get { return new MvxCommand<object>(NavigateToSearchPage); }
        }
        //NAvigate to Search Page
        public void NavigateToSearchPage(object parameter)
        {
            // Overload used by SearchCommand, whose argument is ignored; it behaves like the
            // parameterless version.
            NavigationParameter = null;
            base.ShowViewModel<SearchViewModel>();
        }

        //*****************************************************************************************************
        public ICommand ShareCommand
        {
            get { return new MvxCommand<object>(NavigateToSharePage); }
        }
        //Share
        public void NavigateToSharePage(object parameter)
        {
            // The command argument is ignored; only the Android platform value reaches the shared
            // sharing logic.
            ShareApplication(Platform.Android);
        }
        //*****************************************************************************************************
    }
}
