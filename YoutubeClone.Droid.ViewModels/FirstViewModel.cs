/*
 * Android subclass of the shared first view model, adding nothing.
 */
using ViewModelShared.ViewModels;

namespace YoutubeClone.Droid.ViewModels
{
    public class FirstViewModel : ViewModelShared.ViewModels.FirstViewModel
    {
        public FirstViewModel() : base()
        {    
        }
    }
}
