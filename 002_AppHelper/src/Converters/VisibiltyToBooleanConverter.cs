namespace AppHelper.Converters
{
	using System;
	using Cirrious.CrossCore.Converters;
	using Cirrious.CrossCore.UI;

	public class VisibiltyToBooleanConverter : MvxValueConverter
	{

		#region methods

		public object Convert(object value, Type targetType, object parameter, string language)
		{
			// Only Visible gives true; null and other values give false.
			return (bool)(value is MvxVisibility && (MvxVisibility)value == MvxVisibility.Visible);
		}

		public object ConvertBack(object value, Type targetType, object parameter, string language)
		{
			// A non-bool or null value converts back to Collapsed.
			return (MvxVisibility)(value is bool && (bool)value ? MvxVisibility.Visible : MvxVisibility.Collapsed);
		}

		#endregion
	}
}
