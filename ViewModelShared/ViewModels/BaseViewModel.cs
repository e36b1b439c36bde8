/*
 * Common base for the app's screen view models. The constructor resolves the shared
 * PlayListManager and the message dialog from the MvvmCross container, so both must be registered
 * before any subclass is built. It offers a page title and a busy flag that raise change
 * notifications, and a back command that closes the view model. Two static properties pass
 * navigation data from one view model to the next.
 */
using BusinessLogicLayer;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using MvvmCross.MessageDialog;
using System;

namespace ViewModelShared.ViewModels
{
    public abstract class BaseViewModel : MvxViewModel
    {
        #region Fields

        private readonly IAppMessageDialog messageBox;
        private bool progressBarVisibility;
        private string pageTitle;


        #endregion

        #region Constructor

        public BaseViewModel()
        {
            // Resolves the single instance registered in App.Initialize, so every view model works
            // with the same manager.
            PlayListManager = Mvx.Resolve<PlayListManager>();

            messageBox = Mvx.Resolve<IAppMessageDialog>();

            // Commands are created during construction so that bindings never find them null.
            InitializeCommands();
        }

        #endregion

        #region Common Properties/methods

        public PlayListManager PlayListManager { get; set; }

        /// <summary>
        /// Static, so one slot is shared by all view models: the caller writes it before navigating
        /// and the target reads it in Init, and each write replaces the earlier value.
        /// </summary>
        public static Object NavigationParameter { get; set; }

        public static Object VideoNavigationParameter { get; set; }

        public string PageTitle
        {
            get { return pageTitle; }
            set { pageTitle = value; RaisePropertyChanged(() => PageTitle); }
        }

        public IAppMessageDialog MessageBox
        {
            get { return messageBox; }
        }

        public bool ProgressBarVisibility
        {
            get { return progressBarVisibility; }
            set { progressBarVisibility = value; RaisePropertyChanged(() => ProgressBarVisibility); }
        }

        public void LoadLocalDefaultTheme()
        {
        }

        #endregion

        #region Commands

        private void InitializeCommands()
        {
            GoBackToPreviousPageCommand = new MvxCommand(GoBackToPreviousPage);
        }

        public MvxCommand GoBackToPreviousPageCommand { set; get; }

        protected void GoBackToPreviousPage()
        {
            Close(this);
        }

        #endregion
    }
}
