/*
 * Builds the app in-process for view-model tests. Start resets the IoC container, registers the
 * plug-ins and this object as presenter, dialog and share services, clears static navigation and
 * playlist state, then runs the app's Initialize. Shown views, alerts and shared text are recorded
 * in public fields for tests to read, and each dialog stays pending until a test completes Answer.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using LocalCache;
using MvvmCross.MessageDialog;
using MvvmCross.Share;
using ViewModelShared.ViewModels;

namespace YoutubeClone.Tests
{
    /// <summary>
    /// The app's portable parts joined as its setup joins them, with the platform's presenter, alert and share
    /// sheet recorded here.
    /// </summary>
    internal class TestApp : IMvxViewPresenter, IAppMessageDialog, IShare
    {
        public readonly List<Type> Shown = new List<Type>();
        public readonly List<string> Alerts = new List<string>();
        /// <summary>
        /// Replaced on every dialog, so it completes only the latest one; the awaiting view model
        /// stays paused until SetResult is called.
        /// </summary>
        public TaskCompletionSource<DialogButton> Answer;
        public string Shared;

        public static TestApp Start()
        {
            MvxSimpleIoCContainer.Initialize();
            TestServices.Load();
            var app = new TestApp();
            Mvx.RegisterSingleton<IMvxViewPresenter>(app);
            Mvx.RegisterSingleton<IAppMessageDialog>(app);
            Mvx.RegisterSingleton<IShare>(app);
            // These static fields outlive a single test, so they are cleared before the app
            // initializes.
            SharedData.PlayListContainer = null;
            BaseViewModel.NavigationParameter = null;
            new YoutubeClone.Droid.ViewModels.App().Initialize();
            return app;
        }

        public static async Task WaitUntil(Func<bool> condition)
        {
            // Polls up to 200 times at 25 ms, about five seconds, then checks once more and throws
            // TimeoutException if the condition is still false.
            for (int i = 0; i < 200 && !condition(); i++)
                await Task.Delay(25);
            if (!condition()) throw new TimeoutException();
        }

        public void Show(MvxViewModelRequest request) => Shown.Add(request.ViewModelType);

        public void Close(IMvxViewModel viewModel)
        {
        }

        public Task<DialogButton> ShowAppDialog(string message, string title, string button1Text = "OK") =>
            Ask(title + ": " + message + " [" + button1Text + "]");

        public Task<DialogButton> ShowAppDialog(string message, string title, string button1Text, string button2Text) =>
            Ask(title + ": " + message + " [" + button1Text + "|" + button2Text + "]");

        public Task<DialogButton> ShowAppDialog(string message, string title, string button1Text, string button2Text, string button3Text) =>
            Ask(title + ": " + message + " [" + button1Text + "|" + button2Text + "|" + button3Text + "]");

        private Task<DialogButton> Ask(string alert)
        {
            Answer = new TaskCompletionSource<DialogButton>();
            Alerts.Add(alert);
            return Answer.Task;
        }

        public void ShareContext(string subject, string text) => Shared = subject + "\n" + text;
    }
}
