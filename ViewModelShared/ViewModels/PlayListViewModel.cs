/*
 * Lists all playlists from the shared PlayListManager. The constructor starts GetPlayList, which
 * is async void, so construction finishes before the data arrives. PlayListItems is filled later,
 * and its change notification updates the bound views. When the manager returns null, the list
 * stays unset and the busy flag is still cleared after the await.
 */
using AppBussinessEntities.Model;
using System.Collections.Generic;
using System;

namespace ViewModelShared.ViewModels
{
    public class PlayListViewModel : BaseViewModel
    {
        #region Fields

        private List<PlayListItem> playListItems;

        #endregion
        #region Constructor

        public PlayListViewModel()
        {
            GetPlayList();
        }

        #endregion

        #region Work Methods

        private async void GetPlayList()
        {
            ProgressBarVisibility = true;
            PlayList playList = await PlayListManager.GetAllPlayLists();
            if (playList != null)
                PlayListItems = playList.items;
            ProgressBarVisibility = false;
        }

        #endregion

        #region Commands

        public async void OnVideoClick(VideoListItem videoItem)
        {
        }

        #endregion

        #region Navigation

        public void NavigateToDetailPage(string parameter)
        {
            // Writes the shared static slot, which replaces any value another view model left
            // there.
            BaseViewModel.NavigationParameter = parameter;
        }

        #endregion

        #region Properties

        public List<PlayListItem> PlayListItems
        {
            get { return playListItems; }
            set { playListItems = value; RaisePropertyChanged(() => PlayListItems); }
        }

        #endregion
    }
}
