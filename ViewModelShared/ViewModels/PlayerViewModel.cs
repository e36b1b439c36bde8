/*
 * Drives the video player screen. Before navigating here, the caller must place a
 * List<VideoListItem> in NavigationParameter and the starting VideoListItem in
 * VideoNavigationParameter; Init casts both, and any other non-null type makes the cast throw.
 * Picking an entry runs SelectVideo through DocumentSelectedCommand, which makes the command
 * parameter the selected video. Setting SelectedVideo raises a change notification that the view
 * can react to.
 */
using AppBussinessEntities.Model;
using Cirrious.MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Windows.Input;

namespace ViewModelShared.ViewModels
{
    public class PlayerViewModel : BaseViewModel
    {
        #region Fields

        private List<VideoListItem> playListVideos;

        private VideoListItem selectedVideo;

        private string selectedVideoUrl;

        #endregion

        #region Constructor

        public PlayerViewModel()
        {
        }

        #endregion

        #region Work Methods

        public void Init()
        {
            // The list is taken as stored in the static slot, so later changes to that list object
            // are seen here too.
            PlayListVideos = (List<VideoListItem>)BaseViewModel.NavigationParameter;

            SelectedVideo = (VideoListItem)BaseViewModel.VideoNavigationParameter;
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new command is created on every get; each one calls SelectVideo with the
        /// command parameter.
        /// </summary>
        public ICommand DocumentSelectedCommand
        {
            get { return new MvxCommand<object>(SelectVideo); }
        }

        /// <summary>
        /// Nothing is awaited, so the method runs to completion synchronously and the busy flag is
        /// true only between its two assignments.
        /// </summary>
        async public void SelectVideo(object parameter)
        {
            ProgressBarVisibility = true;
            SelectedVideo = (VideoListItem)parameter;
            ProgressBarVisibility = false;
        }

        #endregion

        #region Properties

        public List<VideoListItem> PlayListVideos
        {
            get { return playListVideos; }
            set { playListVideos = value; RaisePropertyChanged(() => PlayListVideos); }
        }

        public VideoListItem SelectedVideo
        {
            get { return selectedVideo; }
            set { selectedVideo = value; RaisePropertyChanged(() => SelectedVideo); }
        }

        public string SelectedVideoUrl
        {
            get { return selectedVideoUrl; }
            set { selectedVideoUrl = value; RaisePropertyChanged(() => SelectedVideoUrl); }
        }

        #endregion
    }
}
