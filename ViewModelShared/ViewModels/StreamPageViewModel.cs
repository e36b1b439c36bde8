/*
 * Backs a page listing seven fixed sections, each a title paired with the address of a page to
 * open. GetAllPlayLists builds them in memory, and during construction they are placed in
 * LatestVideosList. GetVideos runs synchronously inside the constructor, so the busy flag is set
 * and cleared before any view binds, and the list is complete once the object exists. The
 * constructor then resolves the share service and sets the page title. ShareApplication sends the
 * app name to a static share helper for the chosen platform.
 */
using AppBussinessEntities;
using AppBussinessEntities.Model;
using Cirrious.MvvmCross.ViewModels;
using MvvmCross.Share;
using System.Collections.Generic;
using Cirrious.CrossCore;

namespace ViewModelShared.ViewModels
{
    public class StreamPageViewModel : BaseViewModel
    {

        #region Fields

        /// <summary>
        /// A public field, not a property, so assigning it raises no change notification; it is
        /// filled from the container after the list is built.
        /// </summary>
        public IShare ShareContent;
        private List<PlayList> videosList;
        private List<PlayListItem> latestVideosList;

        #endregion

        #region Constructor

        public StreamPageViewModel()
        {
            GetVideos();

            ShareContent = Mvx.Resolve<IShare>();

            PageTitle = "Easy Cricket";
        }

        #endregion

        #region Work Methods

        private void GetVideos()
        {
            ProgressBarVisibility = true;

            var allPlayLists = GetAllPlayLists();

            // GetAllPlayLists as written always returns a PlayList with seven items, so this
            // branch is always taken.
            if (allPlayLists != null)
            {
                LatestVideosList = allPlayLists.items;
            }

            ProgressBarVisibility = false;
        }

        #endregion

        #region Common PlayList Functions

        /// <summary>
        /// Builds a new list on each call, and the sections keep the order in which they are added.
        /// </summary>
        private PlayList GetAllPlayLists()
        {
            List<PlayListItem> playListItems = new List<PlayListItem>();

            playListItems.Add(new PlayListItem()
            {
                Title = "NEWS",
                HighUrl = "http://solvovan.example/PSL/News.html"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "PHOTOS",
                HighUrl = "http://solvovan.example/PSL/Photo.html"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "VIDEOS",
                HighUrl = "http://solvovan.example/PSL/Photo.html"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "FIXTURES",
                HighUrl = "http://solvovan.example/PSL/fixtures.html"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "RESULTS",
                HighUrl = "http://solvovan.example/PSL/matches.html"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "SQUAD",
                HighUrl = "http://solvovan.example/PSL/squads.html"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "GROUNDS",
                HighUrl = "http://solvovan.example/PSL/grounds.html"
            });

            return new PlayList() { items = playListItems };
        }

        #endregion

        #region Share

        public void ShareApplication(Platform platform)
        {
            // The type name is written out in full because the ShareContent field in this class
            // would otherwise be found first and hide the static helper type.
            AppBussinessEntities.ShareContent.ShareApplication("Easy Cricket", platform);
        }

        #endregion


        #region Properties

        public List<PlayList> VideosList
        {
            get { return videosList; }
            set { videosList = value; RaisePropertyChanged(() => VideosList); }
        }

        public List<PlayListItem> LatestVideosList
        {
            get { return latestVideosList; }
            set { latestVideosList = value; RaisePropertyChanged(() => LatestVideosList); }
        }

        #endregion

    }
}
