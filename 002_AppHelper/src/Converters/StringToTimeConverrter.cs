namespace AppHelper.Converters
{
	using System;
	using Cirrious.CrossCore.Converters;

	public class StringToTimeConverrter : MvxValueConverter
	{

		#region methods
		public object Convert(object value, Type targetType,
							  object parameter, string language)
		{
			var formattedTime = string.Empty;
			try
			{
				var strTime = (string)value;
				// Expects ISO 8601 durations like "PT4M13S"; the 2 skipped characters are "PT".
				// "PT4M13S" gives "04:13".
				var hourMaxIndex = strTime.IndexOf('M');
				if (string.IsNullOrEmpty(strTime))
				{
					formattedTime = string.Empty;
				}
				else if (hourMaxIndex != -1)
				{
					try
					{
						// An hour part such as "PT1H2M3S" lands in the minutes text; a missing
						// seconds part throws and leaves the result empty.
						var minutes = value.ToString().Substring(2, (value.ToString().IndexOf('M') - 2));
						if (minutes.Length == 1)
						{
							minutes = "0" + minutes;
						}
						// The length takes off the trailing "S" as well, so seconds is the text
						// between 'M' and 'S'.
						var seconds = strTime.Substring(hourMaxIndex + 1, (value.ToString().Length - 2) - hourMaxIndex);
						if (seconds.Length == 1)
						{
							seconds = "0" + seconds;
						}
						formattedTime = minutes + ":" + seconds;
					}
					catch
					{
					}
				}
				else
				{
					formattedTime = "00";
					// Without minutes, "PT9S" becomes "00:09"; a value with no 'S' throws and
					// returns empty.
					var seconds = value.ToString().Substring(2, (value.ToString().IndexOf('S') - 2));
					if (seconds.Length == 1)
					{
						seconds = "0" + seconds;
					}
					formattedTime = formattedTime + ":" + seconds;
				}
			}
			catch
			{
			}
			return formattedTime;
		}

		public object ConvertBack(object value, Type targetType,
								  object parameter, string language)
		{
			return value;
		}
		#endregion
	}
}
