// Stand-in for MvvmCross 3's Android platform (Cirrious.CrossCore.Droid, Cirrious.MvvmCross.Droid.Platform): the
// setup that fills the IoC container, runs the plug-in bootstraps and creates the App, the Android globals, the top
// activity, and the presenter that shows a view model's activity and closes it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using AndroidDevice;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Droid;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.File;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.CrossCore.Droid
{
    public interface IMvxAndroidGlobals
    {
        Context ApplicationContext { get; }
    }
}

namespace Cirrious.CrossCore.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }
}

namespace Cirrious.MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup : IMvxAndroidGlobals
    {
        private static Context _initializedFor;

        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        public Context ApplicationContext { get; private set; }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxTrace CreateDebugTrace()
        {
            // Gives no trace in this stub, so Initialize registers none, while the Android setup
            // of MvvmCross supplies a debug trace by default.
            return null;
        }

        /// <summary>
        /// Sets up once per process: with the Setup class of the activity's assembly.
        /// </summary>
        internal static void EnsureInitialized(Activity activity)
        {
            if (_initializedFor == activity.ApplicationContext) return;
            var setup = activity.GetType().Assembly.GetTypes().First(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
            ((MvxAndroidSetup)Activator.CreateInstance(setup, activity.ApplicationContext)).Initialize();
            _initializedFor = activity.ApplicationContext;
        }

        public virtual void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            var trace = CreateDebugTrace();
            if (trace != null) Mvx.RegisterSingleton<IMvxTrace>(trace);
            Mvx.RegisterSingleton<IMvxPluginManager>(new MvxPluginManager());
            Mvx.RegisterSingleton<IMvxAndroidGlobals>(this);
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidTopActivity());
            MvxFileStore.RootFolder = Phone.Current.FilesDir;
            var app = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            var assemblies = new[] { GetType().Assembly, app.GetType().Assembly }.Distinct();
            foreach (var action in assemblies.SelectMany(a => Creatable<IMvxBootstrapAction>(a)))
                action.Run();
            app.Initialize();
            MvxTargetBindingFactory.Converters.Clear();
            foreach (var converter in Creatable<IMvxValueConverter>(GetType().Assembly))
            {
                var name = converter.GetType().Name;
                // Only a trailing "Converter" (9 characters) is cut, so FooValueConverter is keyed
                // FooValue here, while MvvmCross also strips a whole "ValueConverter" and keys it
                // Foo.
                MvxTargetBindingFactory.Converters[name.EndsWith("Converter") ? name.Substring(0, name.Length - 9) : name] = converter;
            }
            Mvx.RegisterSingleton<IMvxViewPresenter>(new MvxAndroidViewPresenter(GetType().Assembly));
        }

        private static IEnumerable<T> Creatable<T>(Assembly assembly)
        {
            return assembly.GetTypes()
                .Where(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (T)Activator.CreateInstance(t));
        }
    }

    internal class MvxAndroidTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity
        {
            get { return Phone.Current.TopActivity; }
        }
    }

    /// <summary>
    /// The view of XViewModel is the activity X of the Setup's assembly; the request rides in the intent.
    /// </summary>
    internal class MvxAndroidViewPresenter : IMvxViewPresenter
    {
        private readonly Assembly _views;

        public MvxAndroidViewPresenter(Assembly views)
        {
            _views = views;
        }

        public void Show(MvxViewModelRequest request)
        {
            var name = request.ViewModelType.Name;
            name = name.EndsWith("Model") ? name.Substring(0, name.Length - 5) : name;
            var view = _views.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Activity).IsAssignableFrom(t));
            if (view == null) throw new MvxException("No view {0} for {1}", name, request.ViewModelType.FullName);
            var context = (Context)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity ?? Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            var intent = new Intent(context, view);
            intent.PutExtra(MvxActivity.LaunchData, request.ViewModelType.AssemblyQualifiedName);
            context.StartActivity(intent);
        }

        public void Close(IMvxViewModel viewModel)
        {
            var top = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxActivity;
            // Does nothing at all when the top activity is not the MvxActivity of this view model,
            // where MvvmCross logs a warning.
            if (top != null && top.ViewModel == viewModel) top.Finish();
        }
    }
}
