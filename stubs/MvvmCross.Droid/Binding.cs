// Stand-in for MvvmCross 3's data binding (Cirrious.MvvmCross.Binding): fluent binding sets, and the bindings that
// layouts declare with local:MvxBind="Target Path[, Converter=Name][, CommandParameter=.]; ...". Targets: Click
// (a command), Hidden/Visible (a bool), any property of the view (Text, ItemsSource, ItemClick, ImageUrl...); Text
// on an edit view is two-way. A path is dotted, or "." for the data context itself; it follows PropertyChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Exceptions;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContextOwner
    {
        object DataContext { get; }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner)
            where TOwner : IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : IMvxBindingContextOwner
    {
        private readonly TOwner _owner;
        private readonly List<Action<object>> _bindings = new List<Action<object>>();

        internal MvxFluentBindingDescriptionSet(TOwner owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target)
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            _bindings.Add(description.Apply);
            return description;
        }

        /// <summary>
        /// Sets each target now and again whenever its source path changes.
        /// </summary>
        public void Apply()
        {
            // Binds against the data context the owner has at this call; a later DataContext
            // change does not reach these bindings, whereas MvvmCross rebinds them to the new
            // context.
            _bindings.ForEach(b => b(_owner.DataContext));
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource>
    {
        private readonly TTarget _target;
        private string _property;
        private string _path = ".";

        internal MvxFluentBindingDescription(TTarget target)
        {
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> property)
        {
            _property = PathOf(property);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> path)
        {
            _path = PathOf(path);
            return this;
        }

        internal void Apply(object dataContext)
        {
            // If For was not called, the property name is null and BindOne throws; MvvmCross uses
            // the view's default binding target instead.
            MvxTargetBindingFactory.BindOne(_target, _property, dataContext, _path, null, null);
        }

        private static string PathOf(LambdaExpression expression)
        {
            var body = expression.Body is UnaryExpression ? ((UnaryExpression)expression.Body).Operand : expression.Body;
            var names = new List<string>();
            for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
                names.Insert(0, member.Member.Name);
            return names.Count == 0 ? "." : string.Join(".", names);
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target.Construction
{
    public static class MvxTargetBindingFactory
    {
        /// <summary>
        /// The value converters by name, which setup fills.
        /// </summary>
        public static readonly Dictionary<string, IMvxValueConverter> Converters = new Dictionary<string, IMvxValueConverter>();

        /// <summary>
        /// Binds the MvxBind attributes of a view and its children (not a list's rows, which the list binds to their items).
        /// </summary>
        public static void Bind(View view, object dataContext)
        {
            string spec;
            if (view.Attributes.TryGetValue("MvxBind", out spec))
                foreach (var clause in spec.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    var parts = clause.Split(',', StringSplitOptions.TrimEntries);
                    var head = parts[0].Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                    // Only Converter and CommandParameter are read from these options; others such
                    // as ConverterParameter, FallbackValue or Mode are ignored here, where
                    // MvvmCross applies them.
                    var options = parts.Skip(1).Select(p => p.Split('=', 2, StringSplitOptions.TrimEntries)).ToDictionary(p => p[0], p => p[1]);
                    string converter, parameter;
                    options.TryGetValue("Converter", out converter);
                    options.TryGetValue("CommandParameter", out parameter);
                    BindOne(view, head[0], dataContext, head.Length > 1 ? head[1] : ".", converter == null ? null : Converter(converter), parameter);
                }
            var group = view as ViewGroup;
            for (var i = 0; group != null && !(view is ListView) && i < group.ChildCount; i++)
                Bind(group.GetChildAt(i), dataContext);
        }

        internal static void BindOne(object target, string name, object dataContext, string path, IMvxValueConverter converter, string parameter)
        {
            var source = new MvxPathObserver(dataContext, path);
            if (name == "Click")
            {
                ((View)target).Click += (s, e) =>
                {
                    var command = source.Value as ICommand;
                    var argument = parameter == "." ? dataContext : parameter;
                    if (command != null && command.CanExecute(argument)) command.Execute(argument);
                };
                return;
            }
            var visibility = target is View && (name == "Hidden" || name == "Visible");
            var property = visibility ? null : target.GetType().GetProperties().FirstOrDefault(p => p.Name == name);
            // An unknown target throws here; MvvmCross logs a warning and leaves that binding
            // inert.
            if (!visibility && property == null) throw new MvxException("{0} has no bindable {1}", target.GetType().Name, name);
            var pushing = false;
            Action update = () =>
            {
                var value = source.Value;
                if (converter != null) value = converter.Convert(value, visibility ? typeof(bool) : property.PropertyType, null, CultureInfo.CurrentUICulture);
                pushing = true;
                try
                {
                    if (visibility) ((View)target).Visibility = (value is true) == (name == "Visible") ? ViewStates.Visible : ViewStates.Gone;
                    else property.SetValue(target, property.PropertyType == typeof(string) && value != null ? value.ToString() : value);
                }
                finally
                {
                    pushing = false;
                }
            };
            source.Changed = update;
            update();
            var edit = target as EditText;
            // Only Text of an edit view writes back; MvvmCross also writes back from other two-way
            // targets such as Checked of a CompoundButton or Progress of a SeekBar.
            if (edit != null && name == "Text") edit.TextChanged += (s, e) => { if (!pushing) source.Set(edit.Text); };
        }

        private static IMvxValueConverter Converter(string name)
        {
            IMvxValueConverter converter;
            if (!Converters.TryGetValue(name, out converter)) throw new MvxException("No value converter {0}", name);
            return converter;
        }
    }

    /// <summary>
    /// Reads and writes a dotted property path from a root object and reports when any step of it changes.
    /// </summary>
    internal class MvxPathObserver
    {
        private readonly object _root;
        private readonly string[] _names;
        private readonly List<Action> _unhook = new List<Action>();

        public MvxPathObserver(object root, string path)
        {
            _root = root;
            // Splits on dots only, so an indexed step such as Items[0], which MvvmCross paths
            // accept, is looked up as a property of that name and reads as null.
            _names = path == "." ? new string[0] : path.Split('.');
            Hook();
        }

        public Action Changed { get; set; }

        public object Value
        {
            get { return Walk(_names.Length); }
        }

        public void Set(object value)
        {
            var owner = Walk(_names.Length - 1);
            var property = owner == null ? null : Property(owner, _names[_names.Length - 1]);
            if (property != null) property.SetValue(owner, value);
        }

        private object Walk(int steps)
        {
            var value = _root;
            for (var i = 0; i < steps && value != null; i++)
            {
                var property = Property(value, _names[i]);
                value = property == null ? null : property.GetValue(value);
            }
            return value;
        }

        private void Hook()
        {
            _unhook.ForEach(u => u());
            _unhook.Clear();
            for (var i = 0; i < _names.Length; i++)
            {
                var notifier = Walk(i) as INotifyPropertyChanged;
                if (notifier == null) continue;
                var name = _names[i];
                PropertyChangedEventHandler handler = (s, e) =>
                {
                    if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != name) return;
                    Hook();
                    if (Changed != null) Changed();
                };
                notifier.PropertyChanged += handler;
                _unhook.Add(() => notifier.PropertyChanged -= handler);
            }
        }

        private static PropertyInfo Property(object owner, string name)
        {
            return owner.GetType().GetProperties().FirstOrDefault(p => p.Name == name);
        }
    }
}
