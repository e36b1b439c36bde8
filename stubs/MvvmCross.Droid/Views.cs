// Stand-in for MvvmCross 3's Android views (Cirrious.MvvmCross.Droid.Views, Cirrious.MvvmCross.Binding.Droid.Views):
// the splash activity that sets up and starts the App, the activity that owns a view model and binds its layout to
// it, and the list and image views that layouts name as Mvx.MvxListView and Mvx.MvxImageView.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.Views
{
    public class MvxSplashScreenActivity : Activity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxAndroidSetup.EnsureInitialized(this);
            SetContentView(_resourceId);
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }

    /// <summary>
    /// Its view model comes from the request in the intent or, started by name, is the App assembly's class named
    /// like the activity plus "Model"; it is built by the IoC container and its Init() called.
    /// </summary>
    public class MvxActivity : Activity, IMvxBindingContextOwner
    {
        internal const string LaunchData = "MvxLaunchData";

        public IMvxViewModel ViewModel { get; set; }

        public object DataContext
        {
            get { return ViewModel; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxAndroidSetup.EnsureInitialized(this);
            var request = Intent.GetStringExtra(LaunchData);
            var type = request != null
                ? Type.GetType(request, true)
                : Mvx.Resolve<IMvxApplication>().GetType().Assembly.GetTypes().First(t => t.Name == GetType().Name + "Model");
            ViewModel = (IMvxViewModel)Mvx.IocConstruct(type);
            var init = type.GetMethod("Init", Type.EmptyTypes);
            if (init != null) init.Invoke(ViewModel, null);
        }

        public override void SetContentView(int layoutResID)
        {
            var view = LayoutInflater.Inflate(layoutResID, null);
            SetContentView(view);
            MvxTargetBindingFactory.Bind(view, ViewModel);
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    /// <summary>
    /// Makes a row from the layout of its MvxItemTemplate attribute for each item, bound to the item.
    /// </summary>
    public class MvxListView : ListView
    {
        private IEnumerable _itemsSource;

        public MvxListView(Context context) : base(context)
        {
        }

        public ICommand ItemClick { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                RemoveAllViews();
                if (value == null) return;
                var template = Attributes["MvxItemTemplate"];
                var layout = Context.Resources.GetIdentifier(template.Substring(template.IndexOf('/') + 1), "layout", null);
                foreach (var item in value)
                {
                    var row = LayoutInflater.From(Context).Inflate(layout, null);
                    MvxTargetBindingFactory.Bind(row, item);
                    AddView(row);
                }
            }
        }

        public override bool PerformItemClick(View view, int position, long id)
        {
            var item = _itemsSource.Cast<object>().ElementAt(position);
            if (ItemClick != null && ItemClick.CanExecute(item)) ItemClick.Execute(item);
            return true;
        }
    }

    public class MvxImageView : ImageView
    {
        private string _imageUrl;

        public MvxImageView(Context context) : base(context)
        {
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                _imageUrl = value;
                SetImageURI(value == null ? null : Android.Net.Uri.Parse(value));
            }
        }
    }
}
