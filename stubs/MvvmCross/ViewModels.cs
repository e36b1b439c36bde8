// Stand-in for MvvmCross 3's view model layer (Cirrious.MvvmCross.ViewModels, Cirrious.MvvmCross.Views): view
// models with change notification, navigation requests handed to whatever presenter the platform registers,
// commands, the application and its start.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
	public interface IMvxViewModel
	{
	}

	public class MvxViewModelRequest
	{
		public MvxViewModelRequest(Type viewModelType)
		{
			ViewModelType = viewModelType;
		}

		public Type ViewModelType { get; private set; }
	}

	public abstract class MvxViewModel : IMvxViewModel, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			var handler = PropertyChanged;
			// Raised at once on the calling thread, while MvvmCross by default marshals it to the
			// UI thread.
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}

		protected bool ShowViewModel<TViewModel>() where TViewModel : IMvxViewModel
		{
			Mvx.Resolve<IMvxViewPresenter>().Show(new MvxViewModelRequest(typeof(TViewModel)));
			// Gives true whatever happened, while MvvmCross returns the result of its view
			// dispatcher.
			return true;
		}

		protected bool Close(IMvxViewModel viewModel)
		{
			Mvx.Resolve<IMvxViewPresenter>().Close(viewModel);
			return true;
		}
	}

	public interface IMvxApplication
	{
		void Initialize();
	}

	public interface IMvxAppStart
	{
		void Start(object hint = null);
	}

	public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
	{
		public void Start(object hint = null)
		{
			Mvx.Resolve<IMvxViewPresenter>().Show(new MvxViewModelRequest(typeof(TViewModel)));
		}
	}

	public abstract class MvxApplication : IMvxApplication
	{
		public virtual void Initialize()
		{
		}

		/// <summary>
		/// The concrete classes of the application's own assembly.
		/// </summary>
		protected IEnumerable<Type> CreatableTypes()
		{
			return GetType().Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructors().Any());
		}

		protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
		{
			Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
		}
	}

	public class MvxCommand : ICommand
	{
		private readonly Action _execute;

		public MvxCommand(Action execute)
		{
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			// Always true, and CanExecuteChanged is never raised, unlike the MvxCommand of
			// MvvmCross, which takes an optional can-execute check and can raise the event.
			return true;
		}

		public void Execute(object parameter)
		{
			_execute();
		}
	}

	public class MvxCommand<T> : ICommand
	{
		private readonly Action<T> _execute;

		public MvxCommand(Action<T> execute)
		{
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			_execute((T)parameter);
		}
	}
}

namespace Cirrious.MvvmCross.Views
{
	using Cirrious.MvvmCross.ViewModels;

	/// <summary>
	/// The platform's presenter: shows the view of a requested view model and closes the view of a view model.
	/// </summary>
	public interface IMvxViewPresenter
	{
		void Show(MvxViewModelRequest request);
		void Close(IMvxViewModel viewModel);
	}
}
