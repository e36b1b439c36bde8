namespace AppHelper.Converters
{
	using System;
	using Cirrious.CrossCore.Converters;
	using Cirrious.CrossCore.UI;

	public class BooleanToVisibiltyConverter : MvxValueConverter
	{

		#region methods

		public object Convert(object value, Type targetType, object parameter, string language)
		{
			// Null or a non-bool value counts as false, so the element collapses.
			return (MvxVisibility)(value is bool && (bool)value ? MvxVisibility.Visible : MvxVisibility.Collapsed);
		}

		public object ConvertBack(object value, Type targetType, object parameter, string language)
		{
			// Anything other than Visible, including null, converts back to false.
			return (bool)(value is MvxVisibility && (MvxVisibility)value == MvxVisibility.Visible);
		}
		#endregion
	}
}
