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
		/// Parses durations such as "PT4M13S" into "04:13" and "PT45S" into "00:45". Single digits
		/// are zero-padded. Null or unparsable input returns an empty string.
		/// </summary>
		private string YoutubeTime(object value)
		{
			//mm:ss

			string time = string.Empty;

			try
			{
				string text = (string)value;
				int minIndex = text.IndexOf('M');

				if (string.IsNullOrEmpty(text))
				{
					time = string.Empty;
				}
				else if (minIndex != -1)
				{
					try
					{
						string min = value.ToString().Substring(2, value.ToString().IndexOf('M') - 2);
						if (min.Length == 1)
						{
							min = "0" + min;
						}

						// Takes everything between 'M' and the trailing 'S'.
						string sec = text.Substring(minIndex + 1, value.ToString().Length - 2 - minIndex);
						if (sec.Length == 1)
						{
							sec = "0" + sec;
						}

						time = min + ":" + sec;
					}
					catch
					{
					}
				}
				else
				{
					time = "00";
					string sec = value.ToString().Substring(2, value.ToString().IndexOf('S') - 2);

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
