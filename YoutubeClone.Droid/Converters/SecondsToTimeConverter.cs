using System;
using Cirrious.CrossCore.Converters;
using System.Globalization;

namespace YoutubeClone.Droid.Converters
{
	public class SecondsToTimeConverter : IMvxValueConverter
	{
		public SecondsToTimeConverter()
		{
		}

		#region IMvxValueConverter implementation

		/// <summary>
		/// Every binding goes through the ISO-8601 duration path; DailymotionTime takes plain
		/// seconds.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return YoutubeTime(value);
		}

		/// <summary>
		/// Example: 1230 seconds gives "20:30" and 3725 gives "01:02:05". Bad input returns "0:0".
		/// </summary>
		private string DailymotionTime(object value)
		{
			//20:30
			//0:30
			string result = "0:0";

			try
			{
				if (value != null)
				{
					double seconds = System.Convert.ToDouble(value.ToString());
					TimeSpan t = TimeSpan.FromSeconds(seconds);
					if (t.Hours > 0)
					{
						result = t.ToString("hh\\:mm\\:ss");
					}
					else
					{
						result = t.ToString("mm\\:ss");
					}
				}
			}
			catch (Exception)
			{
				//ignore
			}

			return result;
		}

		/// <summary>
		/// Parses durations such as "PT4M13S" into "04:13" and "PT45S" into "00:45"; an hour part goes
		/// in front, "PT1H2M3S" giving "01:02:03". Single digits are zero-padded. Null or unparsable
		/// input returns an empty string.
		/// </summary>
		private string YoutubeTime(object value)
		{
			//mm:ss

			string time = string.Empty;

			try
			{
				string text = (string)value;
				int minIndex = text.IndexOf('M');
				int hourIndex = text.IndexOf('H');
				string hours = hourIndex == -1 ? string.Empty : text.Substring(2, hourIndex - 2).PadLeft(2, '0') + ":";
				// Minutes, or the seconds when there are no minutes, start after the hour part.
				int start = hourIndex == -1 ? 2 : hourIndex + 1;

				if (string.IsNullOrEmpty(text))
				{
					time = string.Empty;
				}
				else if (minIndex != -1)
				{
					try
					{
						string min = value.ToString().Substring(start, value.ToString().IndexOf('M') - start);
						if (min.Length == 1)
						{
							min = "0" + min;
						}

						// Takes everything between 'M' and the trailing 'S'; whole minutes give "00".
						string sec = text.EndsWith("M") ? "00" : text.Substring(minIndex + 1, value.ToString().Length - 2 - minIndex);
						if (sec.Length == 1)
						{
							sec = "0" + sec;
						}

						time = hours + min + ":" + sec;
					}
					catch
					{
					}
				}
				else
				{
					time = hours + "00";
					string sec = text.EndsWith("H") ? "00" : value.ToString().Substring(start, value.ToString().IndexOf('S') - start);

					if (sec.Length == 1)
					{
						sec = "0" + sec;
					}

					time = time + ":" + sec;
				}
			}
			catch
			{
			}

			return time;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
