using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace MvvmCross.Share.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            // One shared instance backs every IShare resolution.
            Mvx.RegisterSingleton<IShare>(new AppShare());
        }
    }
}
