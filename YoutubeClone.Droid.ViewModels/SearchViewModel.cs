/*
 * Android search view model whose item command marks a tapped video as the selected video in the
 * shared search logic.
 */
using ViewModelShared.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using AppBussinessEntities.Model;
using System.Windows.Input;

namespace YoutubeClone.Droid.ViewModels
{
    public class SearchViewModel : ViewModelShared.ViewModels.SearchViewModel
    {
        public SearchViewModel()
            : base()
        {

        }
        #region COMMANDS

        public ICommand DocumentSelectedCommand
        {
            get { return new MvxCommand<object>(SelectVideo); }
        }

        public void SelectVideo(object parameter)
        {
            // Null is stored as null; a non-VideoListItem argument throws.
            base.SelectedVideo = (VideoListItem)parameter;
        }
        #endregion
    }
}
