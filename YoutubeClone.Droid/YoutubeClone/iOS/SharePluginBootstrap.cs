/*
 * Has MvvmCross setup load the Android share plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using MvvmCross.Share;
using MvvmCross.Share.Droid;

namespace YoutubeClone.iOS
{
	public class SharePluginBootstrap : MvxLoaderPluginBootstrapAction<PluginLoader, Plugin>
	{
	}
}
