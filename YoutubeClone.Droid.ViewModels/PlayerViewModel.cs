/*
 * Android subclass of the shared player view model with no added behavior.
 */
using ViewModelShared.ViewModels;

namespace YoutubeClone.Droid.ViewModels
{
    public class PlayerViewModel : ViewModelShared.ViewModels.PlayerViewModel
    {
        public PlayerViewModel():base()
        {

        }
    }
}
