/*
 * Defines the launcher activity shown while MvvmCross setup runs, plus a class that references
 * widget and framework members so the Xamarin linker keeps them. NoHistory removes the splash
 * screen from the back stack once the first view opens, and the screen is fixed to portrait.
 */
using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Droid.Views;

namespace YoutubeClone.Droid
{
	[Activity(
		Label = "Easy Cricket"
		, MainLauncher = true
		, Icon = "@drawable/icon"
		, Theme = "@style/Theme.Splash"
		, NoHistory = true
		, ScreenOrientation = ScreenOrientation.Portrait)]
	public class SplashScreen
		: MvxSplashScreenActivity
	{
		/// <summary>
		/// The base class shows this layout while setup finishes and then navigates to the app's
		/// first view model.
		/// </summary>
		public SplashScreen()
			: base(Resource.Layout.SplashScreen)
		{
		}
	}

	/// <summary>
	/// Each method touches events or properties that bindings reach only through reflection, so the
	/// linker sees a static reference and keeps them. What the handlers do at run time doesn't
	/// matter.
	/// </summary>
	public class LinkerPleaseInclude
	{
		public void Include(Android.Widget.Button button)
		{
			button.Click += (s, e) => button.Text = button.Text + "";
		}

		public void Include(Android.Widget.CheckBox checkBox)
		{
			checkBox.CheckedChange += (sender, args) => checkBox.Checked = !checkBox.Checked;
		}

		public void Include(Android.Widget.Switch @switch)
		{
			@switch.CheckedChange += (sender, args) => @switch.Checked = !@switch.Checked;
		}

		public void Include(Android.Views.View view)
		{
			view.Click += (s, e) => view.ContentDescription = view.ContentDescription + "";
		}

		public void Include(Android.Widget.TextView text)
		{
			text.TextChanged += (sender, args) => text.Text = "" + text.Text;
			text.Hint = "" + text.Hint;
		}

		public void Include(Android.Widget.CheckedTextView text)
		{
			text.TextChanged += (sender, args) => text.Text = "" + text.Text;
			text.Hint = "" + text.Hint;
		}

		public void Include(Android.Widget.CompoundButton cb)
		{
			cb.CheckedChange += (sender, args) => cb.Checked = !cb.Checked;
		}

		public void Include(Android.Widget.SeekBar sb)
		{
			sb.ProgressChanged += (sender, args) => sb.Progress = sb.Progress + 1;
		}

		public void Include(Android.App.Activity act)
		{
			act.Title = act.Title + "";
		}

		/// <summary>
		/// Reads every event-args member so that collection bindings keep those properties after
		/// linking.
		/// </summary>
		public void Include(System.Collections.Specialized.INotifyCollectionChanged changed)
		{
			changed.CollectionChanged += (s, e) =>
				{
					var test = string.Format("{0}{1}{2}{3}{4}", e.Action, e.NewItems,
						e.NewStartingIndex, e.OldItems, e.OldStartingIndex);
				};
		}

		/// <summary>
		/// Keeps CanExecuteChanged, CanExecute and Execute, which command bindings call by
		/// reflection.
		/// </summary>
		public void Include(System.Windows.Input.ICommand command)
		{
			command.CanExecuteChanged += (s, e) =>
				{
					if (command.CanExecute(null))
						command.Execute(null);
				};
		}

		public void Include(Cirrious.CrossCore.IoC.MvxPropertyInjector injector)
		{
			// Creating an instance keeps the constructor that the IoC container needs for property
			// injection.
			injector = new Cirrious.CrossCore.IoC.MvxPropertyInjector();
		}

		public void Include(System.ComponentModel.INotifyPropertyChanged changed)
		{
			changed.PropertyChanged += (sender, e) =>
				{
					var test = e.PropertyName;
				};
		}
	}
}
