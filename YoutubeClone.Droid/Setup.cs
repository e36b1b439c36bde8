/*
 * Configures MvvmCross startup on Android. The core App is created as the application, and trace
 * output is routed to DebugTrace, whose overloads drop every message. A plugin is loaded only if
 * its bootstrap class sits in this assembly, such as the ones declared under Bootstrap and beside
 * this file.
 */
using System;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.Plugins.Json;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using MvvmCross.MessageDialog;
using MvvmCross.MessageDialog.Droid;
using MvvmCross.Network;
using MvvmCross.Network.Droid;
using MvvmCross.Share;
using MvvmCross.Share.Droid;
using YoutubeClone.Droid.ViewModels;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using YoutubeClone.Droid.Bootstrap;
using YoutubeClone.Droid.Converters;
using Cirrious.MvvmCross.Plugins.DownloadCache;

namespace YoutubeClone.Droid
{
	public class Setup : MvxAndroidSetup
	{
		public Setup(Context applicationContext) : base(applicationContext)
		{
		}

		/// <summary>
		/// The App returned here supplies the view models and navigation that the views below bind
		/// to.
		/// </summary>
		protected override IMvxApplication CreateApp()
		{
			return new App();
		}

		protected override IMvxTrace CreateDebugTrace()
		{
			return new DebugTrace();
		}
	}

	/// <summary>
	/// Every overload drops its message, so framework tracing produces no output.
	/// </summary>
	public class DebugTrace : IMvxTrace
	{
		public void Trace(MvxTraceLevel level, string tag, Func<string> message)
		{
		}

		public void Trace(MvxTraceLevel level, string tag, string message)
		{
		}

		public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
		{
			try
			{
			}
			catch (FormatException)
			{
				Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", level, message);
			}
		}
	}
}
