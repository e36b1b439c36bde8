/*
 * MvvmCross converter that formats a DateTime for display, using the binding parameter as the
 * format string when one is given. A null value falls back to the current local time, and a null
 * parameter falls back to the default ToString.
 */
namespace AppHelper.Converters
{
	using System;
	using System.Globalization;
	using Cirrious.CrossCore.Converters;

	public class DateToStringConverter : MvxValueConverter
	{
		#region methods
		public override object Convert(object value, Type targetType,
							  object parameter, CultureInfo culture)
		{
			if (parameter == null && value == null)
			{
				var currentDate = DateTime.Now;
				return currentDate.ToString();
			}
			if (value == null)
			{
				var currentdate = DateTime.Now;
				return currentdate.ToString(parameter.ToString());
			}
			if (parameter == null)
			{
				var dt = (DateTime)value;
				return dt.ToString();
			}
			// The value must be a boxed DateTime here; for example, the parameter "yyyy-MM-dd"
			// gives a date-only string.
			var date = (DateTime)value;
			return date.ToString(parameter.ToString());
		}

		public override object ConvertBack(object value, Type targetType,
								  object parameter, CultureInfo culture)
		{
			return value;
		}
		#endregion
	}
}
