/*
 * Turns a date value into relative text such as "3 weeks ago" by parsing its string form and
 * measuring the time from it to the local clock. It picks the largest whole unit among years,
 * months, weeks, days, hours and minutes. Any value that cannot be parsed gives an empty string,
 * and ConvertBack returns the value unchanged.
 */
namespace AppHelper.Converters
{
	using System;
	using System.Globalization;
	using Cirrious.CrossCore.Converters;

	public class DateToGenericStringConverter : MvxValueConverter
	{

		#region methods
		public override object Convert(object value, Type targetType,
							  object parameter, CultureInfo culture)
		{
			
			object dateStr;
			try
			{
				// A null value with a non-null parameter throws on the next line and is caught, so
				// it also gives an empty string.
				if (parameter == null && value == null)
				{
					dateStr = string.Empty;
				}
				else
				{
					// Replacing " UTC" with "Z" makes DateTime.Parse read the text as UTC and
					// return local time, which matches DateTime.Now.
					value = value.ToString().Replace(" UTC", "Z");
					var date = DateTime.Parse(value.ToString());
					var Ts = DateTime.Now.Subtract(date);

					// The buckets use integer division on whole days: 400 days gives "1 year ago",
					// 60 days gives "2 months ago", and 364 days gives "12 months ago".
					if (Ts.Days >= 365)
					{
						if ((Ts.Days / 365) == 1)
						{
							dateStr = "1 year ago";
						}
						else
						{
							dateStr = (Ts.Days / 365) + " years ago";
						}
					}
					else if (Ts.Days >= 30)
					{
						if ((Ts.Days / 30) == 1)
						{
							dateStr = "1 month ago";
						}
						else
						{
							dateStr = (Ts.Days / 30) + " months ago";
						}
					}
					else if (Ts.Days >= 7)
					{
						if ((Ts.Days / 7) == 1)
						{
							dateStr = "1 week ago";
						}
						else
						{
							dateStr = (Ts.Days / 7) + " weeks ago";
						}
					}
					else if (Ts.Days < 7 && Ts.Days >= 1)
					{
						if (Ts.Days == 1)
						{
							dateStr = "1 day ago";
						}
						else
						{
							dateStr = Ts.Days + " days ago";
						}
					}
					else if (Ts.Hours <= 24 && Ts.Hours >= 1)
					{
						if (Ts.Hours == 1)
						{
							dateStr = "1 hour ago";
						}
						else
						{
							dateStr = Ts.Hours + " hours ago";
						}
					}
					else
					{
						// This branch covers spans under one hour, so 45 seconds gives "0 minutes
						// ago".
						if (Ts.Minutes == 1)
						{
							dateStr = "1 minute ago";
						}
						else
						{
							dateStr = Ts.Minutes + " minutes ago";
						}
					}
				}
			}
			catch
			{
				dateStr =  string.Empty;
			}

			return dateStr;
		}

		public override object ConvertBack(object value, Type targetType,
								  object parameter, CultureInfo culture)
		{
			return value;
		}
		#endregion
	}
}
