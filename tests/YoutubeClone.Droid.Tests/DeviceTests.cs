using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.App;
using Android.Content;
using AndroidDevice;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using MvvmCross.MessageDialog;
using MvvmCross.Network;
using MvvmCross.Share;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YoutubeClone.Droid.Tests
{
    // A small app of one screen, on the device and the plug-ins' Android halves.
    public class Resource
    {
        public class Layout { public const int Page = 1, Row = 2; }
        public class Id { public const int edit = 10, echo = 11, list = 12, share = 13; }
    }

    public class TestSetup : MvxAndroidSetup
    {
        public TestSetup(Context context) : base(context) { }
        protected override IMvxApplication CreateApp() => new TestApp();
    }

    public class TestApp : MvxApplication
    {
        public override void Initialize() => RegisterAppStart<PageViewModel>();
    }

    public class DialogBootstrap : MvxLoaderPluginBootstrapAction<MvvmCross.MessageDialog.PluginLoader, MvvmCross.MessageDialog.Droid.Plugin> { }
    public class NetworkBootstrap : MvxLoaderPluginBootstrapAction<MvvmCross.Network.PluginLoader, MvvmCross.Network.Droid.Plugin> { }
    public class ShareBootstrap : MvxLoaderPluginBootstrapAction<MvvmCross.Share.PluginLoader, MvvmCross.Share.Droid.Plugin> { }

    [Activity(Label = "Test", MainLauncher = true, NoHistory = true)]
    public class TestSplash : MvxSplashScreenActivity
    {
        public TestSplash() : base(Resource.Layout.Page) { }
    }

    public class PageView : MvxActivity
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Page);
        }
    }

    public class PageViewModel : MvxViewModel
    {
        private string _hello = "";
        public int Sets;
        public string Hello { get => _hello; set { _hello = value; Sets++; RaisePropertyChanged("Hello"); RaisePropertyChanged("Empty"); } }
        public bool Empty => _hello == "";
        public List<Item> Items { get; } = new List<Item> { new Item("One"), new Item("Two") };
    }

    public class Item
    {
        public Item(string name) { Name = name; }
        public string Name { get; }
        public ICommand Share => new MvxCommand<object>(p => Mvx.Resolve<IShare>().ShareContext(((Item)p).Name, "about " + ((Item)p).Name));
    }

    public class DeviceTests
    {
        private static Phone Launch()
        {
            var phone = new Phone(typeof(DeviceTests).Assembly);
            phone.Launch();
            return phone;
        }

        [Fact]
        public void LaunchShowsTheStartViewModelsScreen()
        {
            using var phone = Launch();
            Assert.Equal("activity: PageView\ntitle: \nedit #edit \"\"\nlist #list (2 rows)\n  1: text \"One\" | button #share\n  2: text \"Two\" | button #share\n",
                phone.Screen().Replace("\r", ""));
        }

        [Theory]
        [InlineData(1, "A", DialogButton.Button1)]
        [InlineData(2, "2", DialogButton.Button2)]
        [InlineData(3, "C", DialogButton.Button3)]
        public async Task MessageDialogAnswersTheButtonPressed(int buttons, string press, DialogButton answer)
        {
            using var phone = Launch();
            Task<DialogButton> shown = null;
            var dialog = Mvx.Resolve<IAppMessageDialog>();
            phone.Run(() => shown = buttons == 1 ? dialog.ShowAppDialog("Message", "Title", "A")
                : buttons == 2 ? dialog.ShowAppDialog("Message", "Title", "A", "B") : dialog.ShowAppDialog("Message", "Title", "A", "B", "C"));
            Assert.Contains("alert: \"Title\" \"Message\" [A]" + (buttons > 1 ? " [B]" : "") + (buttons > 2 ? " [C]" : ""), phone.Screen());
            phone.PressDialogButton(press);
            Assert.Equal(answer, await shown);
            Assert.DoesNotContain("alert:", phone.Screen());
        }

        [Fact]
        public void NetworkStatusFollowsTheDeviceSetting()
        {
            using var phone = Launch();
            var network = Mvx.Resolve<INetwork>();
            Assert.True(network.InternetConnectionStatus);
            phone.NetworkOn = false;
            Assert.False(network.InternetConnectionStatus);
        }

        [Fact]
        public void RowButtonSharesItsItemThroughTheChooser()
        {
            using var phone = Launch();
            phone.TapRow(2, "share");
            Assert.Contains("share: \"Two\" \"about Two\"", phone.Screen());
            phone.Back();
            Assert.DoesNotContain("share:", phone.Screen());
        }

        [Fact]
        public void TypedTextReachesTheViewModelOnceAndHiddenFollows()
        {
            using var phone = Launch();
            phone.Type("edit", "abc");
            Assert.Contains("text #echo \"abc\"", phone.Screen());
            Assert.Equal(1, ((PageViewModel)((MvxActivity)phone.TopActivity).ViewModel).Sets);
            phone.Type("edit", "");
            Assert.DoesNotContain("#echo", phone.Screen());
        }
    }
}
