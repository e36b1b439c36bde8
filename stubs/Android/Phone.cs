// The device that runs the Android stand-in (not part of Android): one UI thread for all app code, the activity
// stack, open alerts, the loading overlay, the share sheet, the network setting, and the text of what the screen
// shows. The device program and the tests drive the app through Phone.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidDevice
{
    /// <summary>
    /// The UI thread: one thread runs posted work in order, so `await` in app code resumes there. It counts the work
    /// queued or running and the async void operations under way, to tell when the app is idle.
    /// </summary>
    internal sealed class UiThread : SynchronizationContext
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;
        private readonly Action<Exception> _crash;
        private volatile bool _stopped;
        private int _work;
        private int _operations;

        public UiThread(Action<Exception> crash)
        {
            _crash = crash;
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public bool Busy
        {
            get { return Volatile.Read(ref _work) > 0; }
        }

        public bool Operating
        {
            get { return Volatile.Read(ref _operations) > 0; }
        }

        private void Loop()
        {
            SetSynchronizationContext(this);
            while (!_stopped)
            {
                var action = _queue.Take();
                try { action(); }
                catch (Exception e) { _crash(e); }
                finally { Interlocked.Decrement(ref _work); }
            }
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            if (_stopped) return;
            Interlocked.Increment(ref _work);
            _queue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Invoke(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref _operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _operations);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it; an exception goes to the caller.
        /// </summary>
        public void Invoke(Action action)
        {
            if (Thread.CurrentThread == _thread)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                }, null);
                done.Wait();
            }
            if (error != null) error.Throw();
        }

        public void Stop()
        {
            Post(_ => _stopped = true, null);
        }
    }

    internal sealed class MenuItem : IMenuItem
    {
        public MenuItem(int itemId)
        {
            ItemId = itemId;
        }

        public int ItemId { get; private set; }
    }

    /// <summary>
    /// A phone running one app. Each action runs on the UI thread and returns when the app is idle; rows and
    /// dialog buttons are numbered from 1, as Screen() shows them. Views are named by their layout id.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        public const int HomeItemId = Android.Resource.Id.Home;

        private readonly UiThread _ui;
        private readonly List<Activity> _activities = new List<Activity>();
        private readonly List<AlertDialog> _dialogs = new List<AlertDialog>();
        private readonly List<string> _crashes = new List<string>();
        private string _share;

        /// <summary>
        /// The app's files (its cache) live in filesDir.
        /// </summary>
        public Phone(Assembly app, string filesDir)
        {
            App = app;
            FilesDir = filesDir;
            Directory.CreateDirectory(FilesDir);
            ApplicationContext = new Application();
            NetworkOn = true;
            _ui = new UiThread(Crash);
            Current = this;
        }

        public static Phone Current { get; private set; }
        public Assembly App { get; private set; }
        public string FilesDir { get; private set; }
        public Context ApplicationContext { get; private set; }
        public bool NetworkOn { get; set; }

        public Activity TopActivity
        {
            get { return _activities.LastOrDefault(); }
        }

        internal Dialog Hud { get; set; }

        private bool Idle
        {
            get { return !_ui.Busy && (!_ui.Operating || _dialogs.Count > 0); }
        }

        /// <summary>
        /// Starts the app's MainLauncher activity.
        /// </summary>
        public void Launch()
        {
            var launcher = App.GetTypes().First(t => Attribute(t) != null && Attribute(t).MainLauncher);
            Run(() => ApplicationContext.StartActivity(new Intent(ApplicationContext, launcher)));
        }

        /// <summary>
        /// Starts an activity by class name, as `am start` would.
        /// </summary>
        public void Start(string activity)
        {
            var type = App.GetTypes().FirstOrDefault(t => (t.Name == activity || t.FullName == activity) && typeof(Activity).IsAssignableFrom(t));
            if (type == null) throw new ArgumentException("No activity " + activity);
            Run(() => ApplicationContext.StartActivity(new Intent(ApplicationContext, type)));
        }

        public void Tap(string id)
        {
            Run(() => Find(id).PerformClick());
        }

        /// <summary>
        /// Taps row N of the list named id (or of the first list); with the id of a view inside the row, taps that view.
        /// </summary>
        public void TapRow(int row, string id = null)
        {
            Run(() =>
            {
                var lists = Views().OfType<ListView>().ToList();
                var list = lists.FirstOrDefault(l => IdName(l) == id) ?? lists.FirstOrDefault();
                if (list == null) throw new InvalidOperationException("No list on screen");
                if (row < 1 || row > list.ChildCount) throw new ArgumentException("The list has " + list.ChildCount + " rows");
                var view = list.GetChildAt(row - 1);
                if (id == null || IdName(list) == id) list.PerformItemClick(view, row - 1, row - 1);
                else Find(id, view).PerformClick();
            });
        }

        public void Type(string id, string text)
        {
            Run(() => ((TextView)Find(id)).Text = text);
        }

        /// <summary>
        /// Closes the share sheet or the top alert if one is open (an alert that is not cancelable stays), else presses
        /// back in the top activity.
        /// </summary>
        public void Back()
        {
            Run(() =>
            {
                if (_share != null) _share = null;
                else if (_dialogs.Count > 0) { if (_dialogs[_dialogs.Count - 1].Cancelable) _dialogs.RemoveAt(_dialogs.Count - 1); }
                else if (TopActivity != null) TopActivity.OnBackPressed();
            });
        }

        public void Up()
        {
            Run(() => TopActivity.OnOptionsItemSelected(new MenuItem(HomeItemId)));
        }

        /// <summary>
        /// Presses a button of the top alert by its text or its number.
        /// </summary>
        public void PressDialogButton(string textOrNumber)
        {
            Run(() =>
            {
                var dialog = _dialogs.LastOrDefault();
                if (dialog == null) throw new InvalidOperationException("No alert is open");
                int number;
                var index = int.TryParse(textOrNumber, out number) ? number - 1 : Array.IndexOf(dialog.ButtonTexts, textOrNumber);
                if (index < 0 || index > 2 || dialog.ButtonTexts[index] == null) throw new ArgumentException("No button " + textOrNumber);
                dialog.Press(index);
            });
        }

        /// <summary>
        /// Follows a link in the web view on screen, through its WebViewClient.
        /// </summary>
        public void FollowLink(string url)
        {
            Run(() =>
            {
                var web = Views().OfType<WebView>().FirstOrDefault();
                if (web == null) throw new InvalidOperationException("No web view on screen");
                if (web.Client == null || !web.Client.ShouldOverrideUrlLoading(web, url)) web.LoadUrl(url);
            });
        }

        /// <summary>
        /// Runs code on the UI thread, as the app would, then waits until the app is idle.
        /// </summary>
        public void Run(Action action)
        {
            _ui.Invoke(action);
            WaitIdle();
        }

        /// <summary>
        /// Idle: nothing queued or running on the UI thread, and no async operation under way unless an alert waits.
        /// </summary>
        public bool WaitIdle(int timeoutMs = 20000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            for (var calm = 0; watch.ElapsedMilliseconds < timeoutMs; Thread.Sleep(20))
            {
                calm = Idle ? calm + 1 : 0;
                if (calm == 3) return true;
            }
            return false;
        }

        public string Screen()
        {
            var working = !Idle;
            var text = new StringBuilder();
            _ui.Invoke(() =>
            {
                var top = TopActivity;
                text.AppendLine("activity: " + (top == null ? "(none)" : top.GetType().Name));
                if (top != null)
                {
                    text.AppendLine("title: " + top.Title);
                    if (top.Content != null) Describe(top.Content, text);
                }
                foreach (var d in _dialogs)
                    text.AppendLine("alert: " + Q(d.Title) + " " + Q(d.Message) + string.Concat(d.ButtonTexts.Where(b => b != null).Select(b => " [" + b + "]")));
                if (Hud != null) text.AppendLine("loading: " + Hud.Message);
                if (_share != null) text.AppendLine("share: " + _share);
                if (!NetworkOn) text.AppendLine("network: off");
                foreach (var crash in _crashes) text.AppendLine("crash: " + crash);
                _crashes.Clear();
                if (working) text.AppendLine("(still working)");
            });
            return text.ToString();
        }

        public void Dispose()
        {
            _ui.Stop();
        }

        internal void Post(Action action)
        {
            _ui.Post(_ => action(), null);
        }

        /// <summary>
        /// Starts the activity an intent names; a chooser opens the share sheet instead.
        /// </summary>
        internal void Open(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser)
            {
                _share = Q(intent.Target.GetStringExtra(Intent.ExtraSubject)) + " " + Q(intent.Target.GetStringExtra(Intent.ExtraText));
                return;
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Title = Attribute(intent.Component) == null ? null : Attribute(intent.Component).Label;
            var top = TopActivity;
            if (top != null && Attribute(top.GetType()) != null && Attribute(top.GetType()).NoHistory) Finish(top);
            _activities.Add(activity);
            activity.Create();
        }

        internal void Finish(Activity activity)
        {
            _activities.Remove(activity);
        }

        internal void Show(AlertDialog dialog)
        {
            _dialogs.Add(dialog);
        }

        internal void Dismiss(Dialog dialog)
        {
            if (Hud == dialog) Hud = null;
            _dialogs.Remove(dialog as AlertDialog);
        }

        private void Crash(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.Error.WriteLine(e);
            _crashes.Add(e.GetType().Name + ": " + e.Message);
        }

        private static ActivityAttribute Attribute(System.Type type)
        {
            return type.GetCustomAttribute<ActivityAttribute>();
        }

        private IEnumerable<View> Views()
        {
            var top = TopActivity;
            return top == null || top.Content == null ? Enumerable.Empty<View>() : Visible(top.Content);
        }

        private View Find(string id, View root = null)
        {
            var view = (root == null ? Views() : Visible(root)).FirstOrDefault(v => IdName(v) == id);
            if (view == null) throw new ArgumentException("No view #" + id + " on screen");
            return view;
        }

        private static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible) yield break;
            yield return view;
            var group = view as ViewGroup;
            for (var i = 0; group != null && i < group.ChildCount; i++)
                foreach (var child in Visible(group.GetChildAt(i))) yield return child;
        }

        private static void Describe(View view, StringBuilder text)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var list = view as ListView;
            if (list != null)
            {
                text.AppendLine("list" + Id(list) + " (" + list.ChildCount + " rows)");
                for (var i = 0; i < list.ChildCount; i++)
                    text.AppendLine("  " + (i + 1) + ": " + string.Join(" | ", Visible(list.GetChildAt(i)).Select(Part).Where(p => p != null)));
                return;
            }
            var part = Part(view);
            if (part != null) text.AppendLine(part);
            var group = view as ViewGroup;
            for (var i = 0; group != null && i < group.ChildCount; i++) Describe(group.GetChildAt(i), text);
        }

        private static string Part(View view)
        {
            var id = Id(view);
            switch (view)
            {
                case EditText edit: return "edit" + id + " " + Q(edit.Text);
                case Button button: return "button" + id + (string.IsNullOrEmpty(button.Text) ? "" : " " + Q(button.Text));
                case TextView label: return string.IsNullOrEmpty(label.Text) && id == "" ? null : "text" + id + " " + Q(label.Text);
                case ImageButton _: return "button" + id;
                case ImageView image: return image.ImageUri == null && id == "" ? null : "image" + id + " " + image.ImageUri;
                case VideoView video: return "video" + id + " " + (video.Playing ? video.VideoUri.ToString() : "(nothing)");
                case WebView web: return "web" + id + " " + web.Url;
                case AdView ad: return "banner " + ad.AdUnitId;
                default: return null;
            }
        }

        private static string IdName(View view)
        {
            string id;
            return view.Attributes.TryGetValue("id", out id) ? id.Substring(id.IndexOf('/') + 1) : null;
        }

        private static string Id(View view)
        {
            var name = IdName(view);
            return name == null ? "" : " #" + name;
        }

        private static string Q(string text)
        {
            return "\"" + (text ?? "").Replace("\n", "\\n") + "\"";
        }
    }
}
