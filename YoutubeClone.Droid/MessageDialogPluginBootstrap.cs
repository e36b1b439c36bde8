/*
 * Has MvvmCross setup load the Android message-dialog plugin through its loader.
 */
using Cirrious.CrossCore.Plugins;
using MvvmCross.MessageDialog;
using MvvmCross.MessageDialog.Droid;

namespace YoutubeClone.Droid
{
	public class MessageDialogPluginBootstrap : MvxLoaderPluginBootstrapAction<PluginLoader, Plugin>
	{
	}
}
