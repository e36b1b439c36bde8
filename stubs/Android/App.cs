// Stand-in for Xamarin.Android's Android (its resource ids), Android.App, Android.Content, Android.Content.PM,
// Android.Content.Res, Android.OS and Android.Net: activities, intents, alerts, resources and connectivity, only the
// members the app calls. They run on the device of AndroidDevice.Phone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidDevice;

namespace Android
{
    /// <summary>
    /// Android's own resource ids.
    /// </summary>
    public class Resource
    {
        public class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Landscape,
        Portrait
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string ConnectivityService = "connectivity";

        public Context ApplicationContext
        {
            get { return Phone.Current.ApplicationContext; }
        }

        public Resources Resources
        {
            get { return new Resources(); }
        }

        public object GetSystemService(string name)
        {
            // Any name other than "connectivity" gives null here, unlike Android, which returns
            // the matching system service for its other names.
            return name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;
        }

        /// <summary>
        /// As on a phone, the activity starts after the current work on the UI thread.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Phone.Current.Post(() => Phone.Current.Open(intent));
        }
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        private readonly Dictionary<string, string> _extras = new Dictionary<string, string>();

        public Intent(Context context, System.Type type)
        {
            Component = type;
        }

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }
        internal System.Type Component { get; private set; }
        internal Intent Target { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            string value;
            return _extras.TryGetValue(name, out value) ? value : null;
        }

        public Intent SetType(string type)
        {
            // The MIME type is dropped here, unlike Android, where SetType records it and it
            // decides which apps can receive the intent.
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser) { Target = target };
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// Resource ids are the constants of the app's Resource class (Resource.Layout, Resource.Id...).
    /// </summary>
    public class Resources
    {
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var field = Kind(defType).GetField(name);
            return field == null ? 0 : (int)field.GetValue(null);
        }

        internal static string GetName(string defType, int id)
        {
            var field = Kind(defType).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id);
            if (field == null) throw new InvalidOperationException("No " + defType + " resource " + id);
            return field.Name;
        }

        private static System.Type Kind(string defType)
        {
            var resource = Phone.Current.App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            return resource.GetNestedType(defType, BindingFlags.Public | BindingFlags.IgnoreCase);
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _text;
        }
    }

    public class NetworkInfo
    {
        public bool IsConnected
        {
            // Always true here, unlike Android, where IsConnected reflects the network's current
            // state; an absent network shows only as a null ActiveNetworkInfo.
            get { return true; }
        }
    }

    /// <summary>
    /// Without a network there is no active network, as on a phone.
    /// </summary>
    public class ConnectivityManager
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Phone.Current.NetworkOn ? new NetworkInfo() : null; }
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
    }

    public class ActionBar
    {
        public string Title { get; set; }

        /// <summary>
        /// Does nothing here, unlike Android, which shows the up arrow in the action bar.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public void SetHomeButtonEnabled(bool enabled)
        {
        }
    }

    public class Activity : Context
    {
        private readonly ActionBar _actionBar = new ActionBar();

        public Intent Intent { get; set; }

        public ActionBar ActionBar
        {
            get { return _actionBar; }
        }

        public string Title
        {
            get { return _actionBar.Title; }
            set { _actionBar.Title = value; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        internal View Content { get; private set; }

        internal void Create()
        {
            OnCreate(null);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            Content = view;
        }

        public View FindViewById(int id)
        {
            return Content == null ? null : Content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            // The request code is ignored and no result ever comes back, unlike Android, which
            // reports the result to OnActivityResult with that code.
            StartActivity(intent);
        }

        public void Finish()
        {
            Phone.Current.Finish(this);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }
    }

    public class Dialog
    {
        public Dialog(Context context)
        {
        }

        internal string Message { get; set; }

        public void Cancel()
        {
            Phone.Current.Dismiss(this);
        }
    }

    /// <summary>
    /// Buttons are kept positive, negative, neutral: the order the device numbers them 1, 2, 3.
    /// </summary>
    public class AlertDialog : Dialog
    {
        private AlertDialog(Context context) : base(context)
        {
        }

        internal string Title { get; private set; }
        internal bool Cancelable { get; private set; } = true;
        internal readonly string[] ButtonTexts = new string[3];
        internal readonly EventHandler<DialogClickEventArgs>[] Handlers = new EventHandler<DialogClickEventArgs>[3];

        internal void Press(int index)
        {
            Cancel();
            Handlers[index](this, new DialogClickEventArgs(-1 - index));
        }

        public class Builder
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(0, text, handler);
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(1, text, handler);
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(2, text, handler);
            }

            private Builder SetButton(int index, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.ButtonTexts[index] = text;
                _dialog.Handlers[index] = handler;
                return this;
            }

            public AlertDialog Show()
            {
                Phone.Current.Show(_dialog);
                return _dialog;
            }
        }
    }
}
