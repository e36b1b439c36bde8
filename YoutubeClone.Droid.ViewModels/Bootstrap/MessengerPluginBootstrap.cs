/*
 * Loads the MvvmCross Messenger plugin at startup through its PluginLoader bootstrap action.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace YoutubeClone.Droid.ViewModels.Bootstrap
{
    public class MessengerPluginBootstrap
        : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
