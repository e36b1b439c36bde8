// Stand-in for Xamarin.Android's Android.Views, Android.Widget and Android.Webkit: the views and widgets the app names
// (only the members it calls) and the layout inflater, which reads a layout's XML from the app's assembly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Widget;
using AndroidDevice;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible,
        Invisible,
        Gone
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class View
    {
        public View(Context context)
        {
            Context = context;
            Attributes = new Dictionary<string, string>();
        }

        public Context Context { get; private set; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public string ContentDescription { get; set; }

        /// <summary>
        /// The attributes of the layout element the view was inflated from, by local name (id, text, MvxBind...).
        /// </summary>
        public IDictionary<string, string> Attributes { get; internal set; }

        public event EventHandler Click;

        public bool PerformClick()
        {
            var handler = Click;
            if (handler != null) handler(this, EventArgs.Empty);
            return handler != null;
        }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public View GetChildAt(int index)
        {
            // An index outside 0..ChildCount-1 throws ArgumentOutOfRangeException here; Android's
            // getChildAt returns null for it.
            return _children[index];
        }

        public void AddView(View child)
        {
            // A child that already has a parent is added again without a check; Android throws
            // IllegalStateException for that.
            _children.Add(child);
        }

        public void RemoveAllViews()
        {
            _children.Clear();
        }

        public override View FindViewById(int id)
        {
            return base.FindViewById(id) ?? _children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }
    }

    /// <summary>
    /// Makes the views a layout names: platform views by class name, others (Mvx.MvxListView) by the last part of
    /// the name among the loaded assemblies. Ids come from the app's Resource.Id.
    /// </summary>
    public class LayoutInflater
    {
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();
        private readonly Context _context;

        private LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            var name = "Resources/layout/" + Resources.GetName("layout", resource) + ".axml";
            using (var stream = Phone.Current.App.GetManifestResourceStream(name))
            {
                if (stream == null) throw new InvalidOperationException("No embedded layout " + name);
                var view = Make(XElement.Load(stream));
                // Returns the inflated view even when it was added to root; Android's Inflate with
                // a non-null root returns the root instead.
                if (root != null) root.AddView(view);
                return view;
            }
        }

        private View Make(XElement element)
        {
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), _context);
            view.Attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToDictionary(a => a.Name.LocalName, a => a.Value);
            string value;
            if (view.Attributes.TryGetValue("id", out value))
                view.Id = _context.Resources.GetIdentifier(value.Substring(value.IndexOf('/') + 1), "id", null);
            if (view.Attributes.TryGetValue("text", out value))
                ((TextView)view).Text = value;
            if (view.Attributes.TryGetValue("visibility", out value))
                view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Make(child));
            return view;
        }

        private static Type ViewType(string name)
        {
            name = name.Substring(name.LastIndexOf('.') + 1);
            lock (Types)
            {
                Type type;
                if (!Types.TryGetValue(name, out type))
                {
                    type = AppDomain.CurrentDomain.GetAssemblies()
                        .Where(a => a == typeof(View).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                        .OrderBy(a => a != typeof(View).Assembly).SelectMany(a => a.GetTypes())
                        .FirstOrDefault(t => t.Name == name && typeof(View).IsAssignableFrom(t));
                    Types[name] = type ?? throw new InvalidOperationException("No view class " + name);
                }
                return type;
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Its rows are its children; the device taps row N through PerformItemClick.
    /// </summary>
    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context)
        {
        }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            // Calls no item-click listener and always returns false; Android's ListView calls its
            // OnItemClickListener and returns true when one is set.
            return false;
        }
    }

    public class TextView : View
    {
        private string _text;

        public TextView(Context context) : base(context)
        {
        }

        public string Hint { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                var handler = TextChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler TextChanged;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        /// <summary>
        /// Setting Checked raises no CheckedChange here; Android calls its checked-change listener
        /// when the state changes.
        /// </summary>
        public bool Checked { get; set; }

        public event EventHandler CheckedChange;
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    public class SeekBar : View
    {
        public SeekBar(Context context) : base(context)
        {
        }

        /// <summary>
        /// Setting Progress neither clamps it to a maximum nor raises ProgressChanged; Android's
        /// SeekBar does both.
        /// </summary>
        public int Progress { get; set; }

        public event EventHandler ProgressChanged;
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        internal Android.Net.Uri ImageUri { get; private set; }

        public void SetImageURI(Android.Net.Uri uri)
        {
            ImageUri = uri;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class MediaController : View
    {
        public interface IMediaPlayerControl
        {
        }

        public MediaController(Context context) : base(context)
        {
        }

        public void SetAnchorView(View view)
        {
        }

        public void SetMediaPlayer(IMediaPlayerControl player)
        {
        }
    }

    public class VideoView : View, MediaController.IMediaPlayerControl
    {
        public VideoView(Context context) : base(context)
        {
        }

        internal Android.Net.Uri VideoUri { get; private set; }
        internal bool Playing { get; private set; }

        public void SetMediaController(MediaController controller)
        {
        }

        public void SetVideoURI(Android.Net.Uri uri)
        {
            VideoUri = uri;
        }

        public void Start()
        {
            Playing = true;
        }
    }
}

namespace Android.Webkit
{
    using Android.Views;

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return false;
        }
    }

    public class WebView : View
    {
        public WebView(Context context) : base(context)
        {
        }

        internal string Url { get; private set; }
        internal WebViewClient Client { get; private set; }

        public void LoadUrl(string url)
        {
            // Only records the address: nothing is fetched or drawn.
            Url = url;
        }

        public void SetWebViewClient(WebViewClient client)
        {
            Client = client;
        }
    }
}
