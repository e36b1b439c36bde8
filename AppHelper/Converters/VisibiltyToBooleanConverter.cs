/*
 * MvvmCross converter that reads a visibility as a flag, the reverse direction of
 * BooleanToVisibiltyConverter, with Visible giving true.
 */
namespace AppHelper.Converters
{
	using System;
	using System.Globalization;
	using Cirrious.CrossCore.Converters;
	using Cirrious.CrossCore.UI;

	public class VisibiltyToBooleanConverter : MvxValueConverter
	{

		#region methods

		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Collapsed, null or a non-visibility value all give false.
			return value is MvxVisibility && (MvxVisibility)value == MvxVisibility.Visible;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool && (bool)value ? MvxVisibility.Visible : MvxVisibility.Collapsed;
		}

		#endregion
	}
}
