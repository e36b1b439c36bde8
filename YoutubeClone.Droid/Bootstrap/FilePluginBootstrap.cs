/*
 * Two bootstrap actions with empty bodies: MvvmCross setup runs them, and each loads its plugin,
 * one for File and one for Json.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.File;

namespace YoutubeClone.Droid.Bootstrap
{
	public class FilePluginBootstrap
		: MvxPluginBootstrapAction<PluginLoader>
	{
	}

	public class JsonPluginBootstrap
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Json.PluginLoader>
	{
	}
}
