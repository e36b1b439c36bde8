/*
 * Android playlist view model whose tap command stores the chosen playlist item in
 * NavigationParameter and then opens the detail page.
 */
using ViewModelShared.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using AppBussinessEntities.Model;
using System.Windows.Input;

namespace YoutubeClone.Droid.ViewModels
{
    public class PlayListViewModel : ViewModelShared.ViewModels.PlayListViewModel
    {
        public PlayListViewModel()
            : base()
        {

        }
        //*****************************************************************************************************
        public ICommand DocumentSelectedCommand
        {
            get { return new MvxCommand<object>(NavigateToDetailPage); }
        }
        //Navigating to Different Page (Detail Page)
        public void NavigateToDetailPage(object parameter)
        {
            // The parameter is set before ShowViewModel so it is ready when the detail view model
            // is created; a non-PlayListItem argument makes the cast throw.
            NavigationParameter =  (PlayListItem)parameter;
            base.ShowViewModel<DetailViewModel>();
        }
        //*****************************************************************************************************

        //*****************************************************************************************************
    }
}
