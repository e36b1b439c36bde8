using AppBussinessEntities.Model;
using System.Collections.Generic;
using System;

namespace ViewModelShared.ViewModels
{
    /// <summary>
    /// Screen that searches videos and shows either the result list or the no-result view.
    /// </summary>
    public class SearchViewModel : BaseViewModel
    {
        #region Fields

        private string searchText;

        private VideoListItem selectedVideo;

        private List<VideoListItem> searchListVideos;

        private bool isVideoListHidden;

        private bool isNoResultHidden;


        #endregion

        #region Constructor

        /// <summary>
        /// Starts with the list visible and the no-result view hidden.
        /// </summary>
        public SearchViewModel()
        {
            IsVideoListHidden = false;

            IsNoResultHidden = true;

            PageTitle = "Search for Videos";

        }

        #endregion

        #region Work Methods

        /// <summary>
        /// Every set starts a new search, so typing fires one request per change; results from
        /// earlier requests may arrive after later ones, and GetVideos drops them.
        /// </summary>
        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value;
                RaisePropertyChanged(() => SearchText);
                GetVideos(searchText);
            }
        }

        /// <summary>
        /// Searches by the title of the PlayListItem in NavigationParameter. Opened from the search button there is
        /// none, and the screen keeps its own title, ready for typed text.
        /// </summary>
        public void Init()
        {
            PlayListItem playList = (PlayListItem)BaseViewModel.NavigationParameter;

            if (playList == null)
                return;

            PageTitle = playList.Title;

            GetVideos(playList.Title);
        }
        async public void GetVideos(string searchText)
        {
            ProgressBarVisibility = true;

            var videos = await PlayListManager.GetSearchPlayListItems(searchText);
            // A search for newer typed text keeps the list and the busy flag to itself.
            if (searchText != (this.searchText ?? searchText))
                return;
            // When the result is null, both visibility flags keep their last values.
            if (videos != null)
            {
                SearchListVideos = videos.items;

                // Throws if items is null while videos is not.
                if (videos.items.Count > 0)
                {
                    IsVideoListHidden = false;
                    IsNoResultHidden = true;
                }
                else
                {
                    // The visibility flags change only after the dialog is dismissed.
                    await MessageBox.ShowAppDialog("No Video", "Alert", "OK");

                    IsVideoListHidden = true;
                    IsNoResultHidden = false;
                }

            }

            ProgressBarVisibility = false;
        }

        #endregion

        #region Properties

        public VideoListItem SelectedVideo
        {
            get { return selectedVideo; }
            set { selectedVideo = value; RaisePropertyChanged(() => SelectedVideo); }
        }

        public List<VideoListItem> SearchListVideos
        {
            get { return searchListVideos; }
            set { searchListVideos = value; RaisePropertyChanged(() => SearchListVideos); }
        }

        public bool IsVideoListHidden
        {
            get { return isVideoListHidden; }
            set { isVideoListHidden = value; RaisePropertyChanged(() => IsVideoListHidden); }
        }

        public bool IsNoResultHidden
        {
            get { return isNoResultHidden; }
            set { isNoResultHidden = value; RaisePropertyChanged(() => IsNoResultHidden); }
        }

        #endregion
    }
}
