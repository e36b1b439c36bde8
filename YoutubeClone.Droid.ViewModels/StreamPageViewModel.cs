/*
 * Start page view model, registered by App as the first screen, exposing bindable navigation and
 * share commands. Each getter wraps a method in a new MvxCommand. Before navigating, methods set
 * NavigationParameter, clearing it for search or setting it to the tapped tile, so the opened view
 * model can read it. Tile taps branch on the tile's title to open either the video list or a web
 * page.
 */
using ViewModelShared.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using AppBussinessEntities.Model;
using System.Windows.Input;
using AppBussinessEntities;

namespace YoutubeClone.Droid.ViewModels
{
    public class StreamPageViewModel : ViewModelShared.ViewModels.StreamPageViewModel
    {
        public StreamPageViewModel()
            :base()
        { 
        
        }
        //*****************************************************************************************************
        public ICommand NavigateToPlayListCommand
        {
            get { return new MvxCommand(NavigateToPlayList); }
        }
        //NAvigate to PlayList
        public void NavigateToPlayList()
        {
            base.ShowViewModel<PlayListViewModel>();
        }
        //*****************************************************************************************************
        public ICommand NavigateToSearchCommand
        {
            get { return new MvxCommand(NavigateToSearchPage); }
        }
        //NAvigate to Search Page
        public void NavigateToSearchPage()
        {
            // Cleared so the search page starts without a leftover item.
            NavigationParameter = null;
            base.ShowViewModel<SearchViewModel>();
        }
        //*****************************************************************************************************
        public ICommand DocumentSelectedCommand
        {
            get { return new MvxCommand<object>(NavigateToTilePage); }
        }
        //Navigating to differenet Pages
        public void NavigateToTilePage(object parameter)
        {
            PlayListItem p = (PlayListItem)parameter;
            // A null argument does nothing; a non-PlayListItem argument has already thrown at the
            // cast.
            if (p!=null)
            {
                NavigationParameter = p;
                // Exact, case-sensitive match: a tile titled "VIDEOS" opens MainPageViewModel,
                // while "Videos" or any other title opens WebPageViewModel, which reads the item's
                // HighUrl.
                if (p.Title == "VIDEOS")
                    base.ShowViewModel<MainPageViewModel>();
                else
                    base.ShowViewModel<WebPageViewModel>();
            }
               
        }
        //*****************************************************************************************************
        public ICommand SearchCommand
        {
            get { return new MvxCommand<object>(NavigateToSearchPage); }
        }
        //NAvigate to Search Page
        public void NavigateToSearchPage(object parameter)
        {
            // Overload for SearchCommand; its argument is ignored and it behaves like the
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
            // The argument is ignored; the Android platform value goes to the shared share logic.
            ShareApplication(Platform.Android);
        }
        //*****************************************************************************************************
    }
}
