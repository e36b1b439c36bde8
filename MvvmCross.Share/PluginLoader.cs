using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace MvvmCross.Share
{
    /// <summary>
    /// Loads the platform half that the app's bootstrap pairs with this loader.
    /// </summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
        }
    }
}
