/*
 * Shows the videos of one playlist. Init takes the PlayListItem left in
 * BaseViewModel.NavigationParameter and starts GetVideos. GetVideos sets the title from that item,
 * raises the busy flag, awaits the manager's videos for the item's PlayListId, stores them in
 * PlayListVideos and then clears the flag. Because GetVideos is async void, Init returns before
 * the list arrives.
 */
using AppBussinessEntities.Model;
using System;

namespace ViewModelShared.ViewModels
{
    public class DetailViewModel : BaseViewModel
    {
        #region Fields

        private VideoList playListVideos;

        private VideoListItem selectedVideo;

        #endregion

        #region Constructor

        public DetailViewModel()
        {
            PageTitle = "Easy Cricket";
        }

        #endregion

        #region Work Methods

        public void Init()
        {
            // The caller must store a PlayListItem here before navigating; a non-null value of any
            // other type makes this cast throw.
            PlayListItem playList = (PlayListItem)BaseViewModel.NavigationParameter;

            GetVideos(playList);

        }
        private async void GetVideos(PlayListItem playList)
        {
            ProgressBarVisibility = true;

            PageTitle = playList.Title;

            // Assigning the property raises its change notification, and that updates the bound
            // list once the fetch completes.
            PlayListVideos = await PlayListManager.GetAllPlayListVideos(playList.PlayListId);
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
            // Writes the shared static slot, overwriting whatever another view model left there.
            BaseViewModel.NavigationParameter = parameter;
        }

        #endregion

        #region Properties

        public VideoList PlayListVideos
        {
            get { return playListVideos; }
            set { playListVideos = value; RaisePropertyChanged(() => PlayListVideos); }
        }

        public VideoListItem SelectedVideo
        {
            get { return selectedVideo; }
            set { selectedVideo = value; RaisePropertyChanged(() => SelectedVideo); }
        }

        #endregion
    }
}
