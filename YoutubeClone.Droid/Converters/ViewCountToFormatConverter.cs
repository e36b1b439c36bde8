/*
 * Turns a bound view count into display text such as "1,234 Views" and has no reverse conversion.
 */
using System;
using Cirrious.CrossCore.Converters;
using System.Globalization;

namespace YoutubeClone.Droid.Converters
{
	public class ViewCountToFormatConverter : IMvxValueConverter
	{

		public ViewCountToFormatConverter()
		{
		}

		#region IMvxValueConverter implementation

		object IMvxValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			try
			{
				if (value != null)
				{
					#region "Convert Humaneze"

					// "#,0" rounds to a whole number and groups digits by the current culture:
					// 1234567.6 gives "1,234,568 Views" under an English culture.
					return string.Format("{0:#,0}", (double.Parse(value.ToString()))) + " Views";

					#endregion
				}
			}
			catch
			{
			}

			// Null input and input that won't parse as a number both end here.
			return "0 Views";
		}

		object IMvxValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
