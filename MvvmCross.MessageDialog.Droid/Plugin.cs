/*
 * Registers one shared AppMessageDialog as the IAppMessageDialog singleton when the plugin loads.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.CrossCore;

namespace MvvmCross.MessageDialog.Droid
{
    public class Plugin : IMvxPlugin
    {
        public Plugin()
        {
            
        }

        public void Load()
        {
			Mvx.RegisterSingleton<IAppMessageDialog>(new AppMessageDialog());
        }
    }
}
