/*
 * Shows a web address taken from the playlist item left in NavigationParameter, exposing its
 * HighUrl and Title for binding.
 */
using ViewModelShared.ViewModels;
using AppBussinessEntities;
using AppBussinessEntities.Model;
using Cirrious.MvvmCross.ViewModels;

namespace YoutubeClone.Droid.ViewModels
{
    public class WebPageViewModel : BaseViewModel
    {

        public WebPageViewModel()
            : base()
        {

        }
        //*****************************************************************************************************
        string url = null;
        public string Url 
        { 
            get {return url;}
            set
            {
                url = value;
                // Notifies bindings so views pick up the new address.
                RaisePropertyChanged(() => Url);
            }
         }
        //*****************************************************************************************************
        public void Init()
        {
            // MvvmCross calls a public Init after construction; by then the static
            // NavigationParameter must hold a PlayListItem, or the cast or the HighUrl read
            // throws.
            var item = (PlayListItem)BaseViewModel.NavigationParameter;
            Url = item.HighUrl;
            PageTitle =item.Title;
        }
        //*****************************************************************************************************

    }

}
