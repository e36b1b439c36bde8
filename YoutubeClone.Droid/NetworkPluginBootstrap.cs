/*
 * Has MvvmCross setup load the Android network plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using MvvmCross.Network;
using MvvmCross.Network.Droid;

namespace YoutubeClone.Droid
{
	public class NetworkPluginBootstrap : MvxLoaderPluginBootstrapAction
		<PluginLoader, Plugin>
	{
	}
}
