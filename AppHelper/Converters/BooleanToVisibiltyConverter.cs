/*
 * MvvmCross value converter that turns a bound flag into a view visibility, with true giving
 * Visible and anything else giving Collapsed.
 */
namespace AppHelper.Converters
{
	using System;
	using System.Globalization;
	using Cirrious.CrossCore.Converters;
	using Cirrious.CrossCore.UI;

	public class BooleanToVisibiltyConverter : MvxValueConverter
	{

		#region methods

		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is bool && (bool)value ? MvxVisibility.Visible : MvxVisibility.Collapsed;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only Visible maps back to true, so Collapsed, null or a non-visibility value gives
			// false.
			return value is MvxVisibility && (MvxVisibility)value == MvxVisibility.Visible;
		}
		#endregion
	}
}
