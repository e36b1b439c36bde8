/*
 * A minimal view model with one bindable Hello string, which starts as "Hello MvvmCross". It
 * derives from MvxViewModel directly, so it resolves none of the shared services.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using BusinessLogicLayer;

namespace ViewModelShared.ViewModels
{
    public class FirstViewModel 
        : MvxViewModel
    {
        public FirstViewModel()
        {
        }

        private string _hello = "Hello MvvmCross";
        public string Hello
        {
            get { return _hello; }
            set { _hello = value; RaisePropertyChanged(() => Hello); }
        }
    }
}
