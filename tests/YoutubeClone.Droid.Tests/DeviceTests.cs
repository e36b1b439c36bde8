/*
 * Starts the app on the simulated device and checks platform services that its Setup registers in
 * the MvvmCross container: the message dialog, network status and two value converters. AppTests
 * also uses Launch through a static import. Each call resets the static state a new process would
 * not have, namely the playlist container and the navigation parameter, and unless told otherwise
 * it also clears the cache files.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using AndroidDevice;
using Cirrious.CrossCore;
using LocalCache;
using MvvmCross.MessageDialog;
using MvvmCross.Network;
using ViewModelShared.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YoutubeClone.Droid.Tests
{
    /// <summary>
    /// The app on the device, joined by its Setup, against the services stand-in.
    /// </summary>
    public class DeviceTests
    {
        // One files folder for the whole run: PlayListManager keeps the file store of the first start.
        private static readonly string FilesDir = Path.Combine(Path.GetTempPath(), "youtubeclone-droid-tests-" + Environment.ProcessId);

        /// <summary>
        /// A new start of the app, as a new process would begin it; the cache files stay unless cleared.
        /// </summary>
        internal static Phone Launch(bool clearFiles = true)
        {
            // Deleting the folder empties the playlist cache so a test sees fresh data; keeping it
            // lets a test stage a cache file for the next start.
            if (clearFiles && Directory.Exists(FilesDir)) Directory.Delete(FilesDir, true);
            SharedData.PlayListContainer = null;
            BaseViewModel.NavigationParameter = null;
            var phone = new Phone(typeof(Setup).Assembly, FilesDir);
            phone.Launch();
            return phone;
        }

        /// <summary>
        /// Each case gives the number of buttons, the label pressed, and the DialogButton the shown
        /// task must complete with.
        /// </summary>
        [Theory]
        [InlineData(1, "A", DialogButton.Button1)]
        [InlineData(2, "2", DialogButton.Button2)]
        [InlineData(3, "C", DialogButton.Button3)]
        public async Task MessageDialog_AnswersTheButtonPressed(int buttons, string press, DialogButton answer)
        {
            using var phone = Launch();
            Task<DialogButton> shown = null;
            var dialog = Mvx.Resolve<IAppMessageDialog>();
            phone.Run(() => shown = buttons == 1 ? dialog.ShowAppDialog("Message", "Title", "A")
                : buttons == 2 ? dialog.ShowAppDialog("Message", "Title", "A", "B") : dialog.ShowAppDialog("Message", "Title", "A", "B", "C"));
            // Back is pressed while the dialog is up, and the next assertion expects the alert
            // still there, so Back does not dismiss it.
            phone.Back();
            Assert.Contains("alert: \"Title\" \"Message\" [A]" + (buttons > 1 ? " [B]" : "") + (buttons > 2 ? " [C]" : ""), phone.Screen());
            phone.PressDialogButton(press);
            Assert.Equal(answer, await shown);
            Assert.DoesNotContain("alert:", phone.Screen());
        }

        [Fact]
        public void Network_FollowsTheDeviceSetting()
        {
            using var phone = Launch();
            var network = Mvx.Resolve<INetwork>();
            Assert.True(network.InternetConnectionStatus);
            phone.NetworkOn = false;
            // InternetConnectionStatus reflects the device's network setting at once, with nothing
            // awaited in between.
            Assert.False(network.InternetConnectionStatus);
        }

        [Fact]
        public void AppConverters_ShowDurationAndViewsOfEachVideoRow()
        {
            using var phone = Launch();
            phone.Tap("btn_search");
            phone.Type("txt_search", "Karachi Kings v Lahore Qalandars highlights");
            Assert.Contains("text \"Karachi Kings v Lahore Qalandars highlights\" | text \"04:13\" | text \"15,234 Views\"", phone.Screen());
            // A missing view count shows as 0 Views; durations are ISO 8601 strings, shown as
            // mm:ss under an hour and hh:mm:ss with hours, as the two cases trace.
            Assert.Equal("0 Views", ((Cirrious.CrossCore.Converters.IMvxValueConverter)new Converters.ViewCountToFormatConverter()).Convert(null, null, null, null));
            Assert.Equal("00:45", new Converters.SecondsToTimeConverter().Convert("PT45S", null, null, null));
            Assert.Equal("01:02:03", new Converters.SecondsToTimeConverter().Convert("PT1H2M3S", null, null, null));
        }
    }
}
