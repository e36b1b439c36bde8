namespace AppHelper.Converters
{
	using System;
	using System.Globalization;
	using Cirrious.CrossCore.Converters;

	public class StringToTimeConverrter : MvxValueConverter
	{

		#region methods
		public override object Convert(object value, Type targetType,
							  object parameter, CultureInfo culture)
		{
			var formattedTime = string.Empty;
			try
			{
				var strTime = (string)value;
				// Expects ISO 8601 durations like "PT4M13S"; the 2 skipped characters are "PT".
				// "PT4M13S" gives "04:13", and an hour part goes in front: "PT1H2M3S" gives "01:02:03".
				var hourMaxIndex = strTime.IndexOf('M');
				var hourIndex = strTime.IndexOf('H');
				var hours = hourIndex == -1 ? string.Empty : strTime.Substring(2, hourIndex - 2).PadLeft(2, '0') + ":";
				// Minutes, or the seconds when there are no minutes, start after the hour part.
				var start = hourIndex == -1 ? 2 : hourIndex + 1;
				if (string.IsNullOrEmpty(strTime))
				{
					formattedTime = string.Empty;
				}
				else if (hourMaxIndex != -1)
				{
					try
					{
						var minutes = value.ToString().Substring(start, (value.ToString().IndexOf('M') - start));
						if (minutes.Length == 1)
						{
							minutes = "0" + minutes;
						}
						// The length takes off the trailing "S" as well, so seconds is the text
						// between 'M' and 'S'; whole minutes have no seconds part and give "00".
						var seconds = strTime.EndsWith("M") ? "00" : strTime.Substring(hourMaxIndex + 1, (value.ToString().Length - 2) - hourMaxIndex);
						if (seconds.Length == 1)
						{
							seconds = "0" + seconds;
						}
						formattedTime = hours + minutes + ":" + seconds;
					}
					catch
					{
					}
				}
				else
				{
					formattedTime = hours + "00";
					// Without minutes, "PT9S" becomes "00:09" and a whole hour "PT1H" "01:00:00"; any
					// other value with no 'S' throws here.
					var seconds = strTime.EndsWith("H") ? "00" : value.ToString().Substring(start, (value.ToString().IndexOf('S') - start));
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

		public override object ConvertBack(object value, Type targetType,
								  object parameter, CultureInfo culture)
		{
			return value;
		}
		#endregion
	}
}
