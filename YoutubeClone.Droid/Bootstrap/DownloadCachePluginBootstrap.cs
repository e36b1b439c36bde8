/*
 * Registers the download-cache plugin's loader so MvvmCross loads it during setup.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.DownloadCache;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;

namespace YoutubeClone.Droid.Bootstrap
{
	public class DownloadCachePluginBootstrap
		: MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
