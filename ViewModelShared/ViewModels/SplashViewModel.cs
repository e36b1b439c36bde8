/*
 * Startup screen that loads playlists from the server as soon as it is constructed. When the
 * result is null or empty it shows a retry dialog. On OK it calls AutoLogin again, which repeats
 * until data arrives or another button is chosen. When data arrives it navigates to
 * MainPageViewModel. The manager is passed in through the constructor rather than taken from the
 * base property.
 */
using AppBussinessEntities.Model;
using BusinessLogicLayer;
using MvvmCross.MessageDialog;
using System;

namespace ViewModelShared.ViewModels
{
    public class SplashViewModel 
        : BaseViewModel
    {
        #region Fields

        PlayListManager playListManager;

        #endregion

        #region Constructor

        public SplashViewModel(PlayListManager playListManager)
        {
            this.playListManager = playListManager;

            AutoLogin();

        }

        #endregion

        #region Commands

        async public void AutoLogin()
        {
                PlayList playList = await playListManager.GetAllPlayListsFromServer();

                // Checks for null before Count, so a null result never reaches the Count access.
                if (playList == null || playList.items.Count == 0)
                {
                    DialogButton messageCode = await MessageBox.ShowAppDialog("We're sorry, we're trouble connecting to pritaNex. Would you like to try again?", "Alert", "Try Again", "Cancel");
                    if (messageCode == DialogButton.OK)
                        AutoLogin();
                }
                else
                {
                    ShowViewModel<MainPageViewModel>();
                }
        }

        #endregion
    }
}
