/*
 * Reports whether the Android device has a connected network by reading the system connectivity
 * service, which is fetched once from the application context and cached. The plugin's Load
 * registers one shared instance as the INetwork service.
 */
using System;
using Android.Content;
using Android.Net;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Plugins;

namespace MvvmCross.Network.Droid
{
	public class Network : INetwork
	{
		private ConnectivityManager _connectivityManager;

		public Network()
		{
		}

		protected ConnectivityManager ConnectivityManager
		{
			get
			{
				// The service is fetched only on first access and reused afterwards.
				_connectivityManager = _connectivityManager ??
					(ConnectivityManager)Mvx.Resolve<IMvxAndroidGlobals>()
					.ApplicationContext
					.GetSystemService(Context.ConnectivityService);
				return _connectivityManager;
			}
		}

		bool INetwork.InternetConnectionStatus
		{
			get
			{
				try
				{
					var ni = ConnectivityManager.ActiveNetworkInfo;
					// A null ActiveNetworkInfo means no active network, so this, like any
					// exception, returns false.
					if (ni != null && ni.IsConnected)
					{
						return true;
					}
				}
				catch (Exception)
				{
				}
				return false;
			}
		}

		public event EventHandler<bool> InternetModeChanged;

		private void OnInternetModeChanged(bool flags)
		{
			// Copying to a local keeps a concurrent unsubscribe from nulling the handler between
			// check and call.
			var handler = InternetModeChanged;
			if (handler != null) handler(this, flags);
		}
	}

	public class Plugin
		: IMvxPlugin
	{
		public void Load()
		{
			Mvx.RegisterSingleton<INetwork>(new Network());
		}
	}


}
