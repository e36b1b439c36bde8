/*
 * Android detail page view model that adds bindable commands to the shared detail view model: a
 * tapped video becomes the selected video, and Close passes this instance to the shared close
 * logic.
 */
using ViewModelShared.ViewModels;
using Cirrious.MvvmCross.ViewModels;
using AppBussinessEntities;
using System.Windows.Input;
using AppBussinessEntities.Model;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace YoutubeClone.Droid.ViewModels
{
    public class DetailViewModel : ViewModelShared.ViewModels.DetailViewModel
    {
        public DetailViewModel()
            : base()
        {

        }
        //*****************************************************************************************************
        public ICommand DocumentSelectedCommand
        {
            // A new command object is built on every read of this property.
            get { return new MvxCommand<object>(SelectVideo); }
        }
        //Selecting a video of this Page (Detail Page)
        public void SelectVideo(object parameter)
        {
            // A null argument is stored as null; any other type makes the cast throw
            // InvalidCastException.
            base.SelectedVideo = (VideoListItem)parameter;
        }
        //*****************************************************************************************************
        public void Close()
        {
            base.Close(this);
        }
    }
}
