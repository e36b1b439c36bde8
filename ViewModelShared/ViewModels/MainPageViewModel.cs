/*
 * Backs the main page. The constructor fills LatestVideosList with five fixed playlist items, each
 * a title and an image address. These items are built in memory rather than fetched. The
 * constructor then resolves the share service and sets the page title. GetVideos runs
 * synchronously inside the constructor, so the busy flag is set and cleared before any view can
 * bind, and the list is complete once construction ends. ShareApplication passes the app name and
 * a chosen platform to a static share helper.
 */
using AppBussinessEntities;
using AppBussinessEntities.Model;
using Cirrious.MvvmCross.ViewModels;
using MvvmCross.Share;
using System.Collections.Generic;
using Cirrious.CrossCore;

namespace ViewModelShared.ViewModels
{
    public class MainPageViewModel : BaseViewModel
    {

        #region Fields

        /// <summary>
        /// A public field rather than a property, so assigning it raises no change notification; it
        /// is filled from the container in the constructor.
        /// </summary>
        public IShare ShareContent;
        private List<PlayList> videosList;
        private List<PlayListItem> latestVideosList;

        #endregion

        #region Constructor

        public MainPageViewModel()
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

            // GetAllPlayLists as written always returns a PlayList holding five items, so this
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
        /// Builds a new list on every call, and the items keep the order in which they are added.
        /// </summary>
        private PlayList GetAllPlayLists()
        {
            List<PlayListItem> playListItems = new List<PlayListItem>();

            playListItems.Add(new PlayListItem()
            {
                Title = "Karachi Kings",
                HighUrl = "http://iliveit.net/upload/media/entries/2016-01/07/79-0-452e01c9a5c1562b49d9bb2b3136d098.jpg"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "Lahore Qalandars",
                HighUrl = "http://cricketworld.info/wp-content/uploads/2016/01/Lahore-Qalandars-310x165.png"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "Peshawar Zalmi",
                HighUrl = "http://i1.tribune.com.pk/wp-content/uploads/2015/12/1012333-peshawarzalmi-1450443851-653-640x480.jpg"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "Islamabad United",
                HighUrl = "http://img.youtube.com/vi/EbA6KFBz9NI/mqdefault.jpg"
            });

            playListItems.Add(new PlayListItem()
            {
                Title = "Quetta Gladiators",
                HighUrl = "http://livepslt20.com/wp-content/uploads/2016/01/Quetta-Gladiators-Official-Theme-Song-Anthem-for-PSL-T20-by-Asrar-and-Akhtar.jpg"
            });

            return new PlayList() { items = playListItems };
        }

        #endregion

        #region Share

        public void ShareApplication(Platform platform)
        {
            // The type name is written out in full because inside this class the ShareContent
            // field would be found first, and that name would resolve to the IShare field instead
            // of the static helper.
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
