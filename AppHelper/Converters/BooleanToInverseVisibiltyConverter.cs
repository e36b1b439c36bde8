/*
 * MvvmCross value converter that shows a view when a bound flag is false and collapses it when the
 * flag is true.
 */
namespace AppHelper.Converters
{
	using System;
	using System.Globalization;
	using Cirrious.CrossCore.Converters;
	using Cirrious.CrossCore.UI;

	public class BooleanToInverseVisibiltyConverter : MvxValueConverter
	{

		#region methods

		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Anything that is not a boxed true gives Visible, including null and non-bool values.
			return !(value is bool && (bool)value) ? MvxVisibility.Visible : MvxVisibility.Collapsed;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only Collapsed maps back to true; Visible or any other value gives false.
			return value is MvxVisibility && (MvxVisibility)value == MvxVisibility.Collapsed;
		}
		#endregion
	}
}
