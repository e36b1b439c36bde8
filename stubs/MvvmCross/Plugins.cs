// Stand-in for MvvmCross 3's plug-in framework (Cirrious.CrossCore.Plugins) and the File, Json, Messenger and
// DownloadCache plug-ins that the app loads. Json hands on to Newtonsoft.Json; File reads and writes real files.
using System;
using System.Collections.Generic;
using System.IO;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.Platform;
using Newtonsoft.Json;

namespace Cirrious.CrossCore.Plugins
{
	public interface IMvxPlugin
	{
		void Load();
	}

	public interface IMvxPluginLoader
	{
		void EnsureLoaded();
	}

	public interface IMvxPluginManager
	{
		void EnsurePlatformAdaptionLoaded<TLoader>() where TLoader : IMvxPluginLoader;
	}

	/// <summary>
	/// Loads each plug-in once; a loader's platform half is the plug-in class that a bootstrap action paired it with.
	/// </summary>
	public class MvxPluginManager : IMvxPluginManager
	{
		private readonly Dictionary<Type, Type> _platformPlugins = new Dictionary<Type, Type>();
		private readonly HashSet<Type> _loaded = new HashSet<Type>();

		public void RegisterPlatformPlugin(Type loaderType, Type pluginType)
		{
			_platformPlugins[loaderType] = pluginType;
		}

		public void EnsurePluginLoaded<TLoader>() where TLoader : IMvxPluginLoader, new()
		{
			if (_loaded.Add(typeof(TLoader)))
				new TLoader().EnsureLoaded();
		}

		public void EnsurePlatformAdaptionLoaded<TLoader>() where TLoader : IMvxPluginLoader
		{
			Type pluginType;
			if (!_platformPlugins.TryGetValue(typeof(TLoader), out pluginType))
				throw new MvxException("No platform plug-in is registered for {0}", typeof(TLoader).FullName);
			((IMvxPlugin)Activator.CreateInstance(pluginType)).Load();
		}
	}

	public class MvxPluginBootstrapAction<TLoader> : IMvxBootstrapAction where TLoader : IMvxPluginLoader, new()
	{
		public virtual void Run()
		{
			((MvxPluginManager)Mvx.Resolve<IMvxPluginManager>()).EnsurePluginLoaded<TLoader>();
		}
	}

	public class MvxLoaderPluginBootstrapAction<TLoader, TPlugin> : MvxPluginBootstrapAction<TLoader>
		where TLoader : IMvxPluginLoader, new()
		where TPlugin : IMvxPlugin, new()
	{
		public override void Run()
		{
			((MvxPluginManager)Mvx.Resolve<IMvxPluginManager>()).RegisterPlatformPlugin(typeof(TLoader), typeof(TPlugin));
			base.Run();
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.File
{
	public interface IMvxFileStore
	{
		bool Exists(string path);
		bool TryReadTextFile(string path, out string contents);
		void WriteFile(string path, string contents);
	}

	/// <summary>
	/// Files under a root folder that the platform gives in RootFolder before the plug-in loads.
	/// </summary>
	public class MvxFileStore : IMvxFileStore
	{
		private readonly string _root;

		public MvxFileStore(string root)
		{
			_root = root;
			Directory.CreateDirectory(root);
		}

		public static string RootFolder { get; set; }

		public bool Exists(string path)
		{
			return System.IO.File.Exists(Path.Combine(_root, path));
		}

		public bool TryReadTextFile(string path, out string contents)
		{
			contents = Exists(path) ? System.IO.File.ReadAllText(Path.Combine(_root, path)) : null;
			return contents != null;
		}

		public void WriteFile(string path, string contents)
		{
			System.IO.File.WriteAllText(Path.Combine(_root, path), contents);
		}
	}

	public class PluginLoader : Cirrious.CrossCore.Plugins.IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
			Mvx.RegisterSingleton<IMvxFileStore>(new MvxFileStore(MvxFileStore.RootFolder ?? Path.Combine(Path.GetTempPath(), "mvx-files")));
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.Json
{
	public class MvxJsonConverter : IMvxJsonConverter
	{
		public string SerializeObject(object toSerialise)
		{
			return JsonConvert.SerializeObject(toSerialise);
		}

		public T DeserializeObject<T>(string inputText)
		{
			return JsonConvert.DeserializeObject<T>(inputText);
		}
	}

	public class PluginLoader : Cirrious.CrossCore.Plugins.IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
			Mvx.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.Messenger
{
	public abstract class MvxMessage
	{
		protected MvxMessage(object sender)
		{
			Sender = sender;
		}

		public object Sender { get; private set; }
	}

	/// <summary>
	/// The app only declares messages; nothing subscribes or publishes, so there is no hub to register.
	/// </summary>
	public class PluginLoader : Cirrious.CrossCore.Plugins.IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.DownloadCache
{
	/// <summary>
	/// Image views show their address as it is, so there is no cache to register.
	/// </summary>
	public class PluginLoader : Cirrious.CrossCore.Plugins.IMvxPluginLoader
	{
		public void EnsureLoaded()
		{
		}
	}
}
