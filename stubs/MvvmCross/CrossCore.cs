// Stand-in for MvvmCross 3's CrossCore (Cirrious.CrossCore), which no registry serves: the IoC container behind
// Mvx, the trace and JSON interfaces, value converters, visibility and the framework exception. Only the members
// that the app calls, written from those calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore
{
	/// <summary>
	/// Static front of the IoC container that every part resolves its services from.
	/// </summary>
	public static class Mvx
	{
		public static T Resolve<T>() where T : class
		{
			return (T)MvxSimpleIoCContainer.Instance.Resolve(typeof(T));
		}

		public static bool CanResolve<T>() where T : class
		{
			return MvxSimpleIoCContainer.Instance.CanResolve(typeof(T));
		}

		public static void RegisterSingleton<T>(T instance) where T : class
		{
			MvxSimpleIoCContainer.Instance.RegisterSingleton(typeof(T), instance);
		}

		public static void RegisterSingleton(Type type, object instance)
		{
			MvxSimpleIoCContainer.Instance.RegisterSingleton(type, instance);
		}

		public static object IocConstruct(Type type)
		{
			return MvxSimpleIoCContainer.Instance.IocConstruct(type);
		}
	}
}

namespace Cirrious.CrossCore.IoC
{
	/// <summary>
	/// Singletons, lazy singletons and constructor injection. Initialize starts an empty container.
	/// </summary>
	public class MvxSimpleIoCContainer
	{
		private readonly Dictionary<Type, Lazy<object>> _singletons = new Dictionary<Type, Lazy<object>>();

		public static MvxSimpleIoCContainer Instance { get; private set; } = new MvxSimpleIoCContainer();

		public static void Initialize()
		{
			Instance = new MvxSimpleIoCContainer();
		}

		public bool CanResolve(Type type)
		{
			lock (_singletons) return _singletons.ContainsKey(type);
		}

		public object Resolve(Type type)
		{
			Lazy<object> entry;
			lock (_singletons)
			{
				if (!_singletons.TryGetValue(type, out entry))
					throw new MvxException("Failed to resolve type {0}", type.FullName);
			}
			return entry.Value;
		}

		public void RegisterSingleton(Type type, object instance)
		{
			lock (_singletons) _singletons[type] = new Lazy<object>(() => instance);
		}

		public void LazyConstructAndRegisterSingleton(Type type, Type implementation)
		{
			lock (_singletons) _singletons[type] = new Lazy<object>(() => IocConstruct(implementation));
		}

		/// <summary>
		/// Builds the type through its public constructor with the most parameters, each resolved from the container.
		/// </summary>
		public object IocConstruct(Type type)
		{
			var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
			var arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
			return constructor.Invoke(arguments);
		}
	}

	/// <summary>
	/// Kept for the linker list in the app; nothing here injects properties.
	/// </summary>
	public class MvxPropertyInjector
	{
	}

	public class ServiceTypeAndImplementationTypePair
	{
		public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
		{
			ServiceTypes = serviceTypes;
			ImplementationType = implementationType;
		}

		public List<Type> ServiceTypes { get; private set; }
		public Type ImplementationType { get; private set; }
	}

	/// <summary>
	/// The fluent registration of CreatableTypes().EndingWith(..).AsInterfaces().RegisterAsLazySingleton().
	/// </summary>
	public static class MvxTypeExtensions
	{
		public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
		{
			return types.Where(t => t.Name.EndsWith(endingWith));
		}

		public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
		{
			return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
		}

		public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
		{
			foreach (var pair in pairs)
				foreach (var serviceType in pair.ServiceTypes)
					MvxSimpleIoCContainer.Instance.LazyConstructAndRegisterSingleton(serviceType, pair.ImplementationType);
		}
	}
}

namespace Cirrious.CrossCore.Platform
{
	public interface IMvxJsonConverter
	{
		string SerializeObject(object toSerialise);
		T DeserializeObject<T>(string inputText);
	}

	public enum MvxTraceLevel
	{
		Diagnostic,
		Warning,
		Error
	}

	public interface IMvxTrace
	{
		void Trace(MvxTraceLevel level, string tag, Func<string> message);
		void Trace(MvxTraceLevel level, string tag, string message);
		void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
	}

	/// <summary>
	/// A step that setup runs before the app is initialized, such as loading a plug-in.
	/// </summary>
	public interface IMvxBootstrapAction
	{
		void Run();
	}
}

namespace Cirrious.CrossCore.Converters
{
	public interface IMvxValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);
		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	/// <summary>
	/// Base converter that passes values through unchanged until a subclass overrides it.
	/// </summary>
	public class MvxValueConverter : IMvxValueConverter
	{
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}

		public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}
}

namespace Cirrious.CrossCore.UI
{
	public enum MvxVisibility
	{
		Visible,
		Hidden,
		Collapsed
	}
}

namespace Cirrious.CrossCore.Exceptions
{
	public class MvxException : Exception
	{
		public MvxException(string message) : base(message)
		{
		}

		public MvxException(string messageFormat, params object[] args) : base(string.Format(messageFormat, args))
		{
		}
	}
}
