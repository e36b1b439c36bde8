/*
 * Android-side application entry point that reuses the shared app setup and chooses the first
 * screen.
 */
using ViewModelShared;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.CrossCore.Plugins;

namespace YoutubeClone.Droid.ViewModels
{
    public class App : ViewModelShared.App
    {
        //*****************************************************************************************************        
		public App() : base()
        {
        
        }
        //*****************************************************************************************************
		public override void Initialize()
        {
            // Shared initialization runs first, then StreamPageViewModel is registered as the view
            // model shown when the app starts.
            base.Initialize();
            base.RegisterAppStart<StreamPageViewModel>();       
        }
        //*****************************************************************************************************
    }
}
