/*
 * Checks the value converters that bindings use: visibility from a boolean, its inverse, boolean
 * from visibility, a date formatter, a "how long ago" formatter and a duration formatter. Each
 * converter is called through IMvxValueConverter, as a binding would call it, with null for the
 * target type and culture.
 */
using System;
using AppHelper.Converters;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.UI;
using Xunit;

namespace YoutubeClone.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void VisibilityConverters_MapOnlyTrueAndVisible()
        {
            // Only true counts as true: null is expected to give Collapsed, and ConvertBack reads
            // Hidden as false, so Hidden and Collapsed both mean false.
            IMvxValueConverter visibility = new BooleanToVisibiltyConverter();
            Assert.Equal(MvxVisibility.Visible, visibility.Convert(true, null, null, null));
            Assert.Equal(MvxVisibility.Collapsed, visibility.Convert(null, null, null, null));
            Assert.Equal(false, visibility.ConvertBack(MvxVisibility.Hidden, null, null, null));

            IMvxValueConverter inverse = new BooleanToInverseVisibiltyConverter();
            Assert.Equal(MvxVisibility.Collapsed, inverse.Convert(true, null, null, null));
            // A value that is not a boolean, such as a string, is treated as not true, so the
            // inverse converter shows the view.
            Assert.Equal(MvxVisibility.Visible, inverse.Convert("x", null, null, null));
            Assert.Equal(true, inverse.ConvertBack(MvxVisibility.Collapsed, null, null, null));

            IMvxValueConverter toBoolean = new VisibiltyToBooleanConverter();
            Assert.Equal(true, toBoolean.Convert(MvxVisibility.Visible, null, null, null));
            Assert.Equal(MvxVisibility.Collapsed, toBoolean.ConvertBack(null, null, null, null));
        }

        [Fact]
        public void DateConverters_FormatAndTellHowLongAgo()
        {
            var date = new DateTime(2016, 2, 4, 10, 30, 0);
            Assert.Equal("2016-02-04", ((IMvxValueConverter)new DateToStringConverter()).Convert(date, null, "yyyy-MM-dd", null));

            IMvxValueConverter ago = new DateToGenericStringConverter();
            // Inputs are round-trip strings relative to now, so the expected words hold on any
            // day; whole units are rounded down, as 59 days gives one month, 15 days two weeks and
            // 3.5 hours three hours.
            Assert.Equal("1 year ago", ago.Convert(DateTime.Now.AddDays(-400).ToString("o"), null, null, null));
            Assert.Equal("1 month ago", ago.Convert(DateTime.Now.AddDays(-59).ToString("o"), null, null, null));
            Assert.Equal("2 weeks ago", ago.Convert(DateTime.Now.AddDays(-15).ToString("o"), null, null, null));
            Assert.Equal("3 hours ago", ago.Convert(DateTime.Now.AddHours(-3.5).ToString("o"), null, null, null));
            // A string ending in " UTC" is read as universal time, so 30 hours back gives one day;
            // text that is not a date gives an empty string.
            Assert.Equal("1 day ago", ago.Convert(DateTime.UtcNow.AddHours(-30).ToString("yyyy-MM-dd HH:mm:ss") + " UTC", null, null, null));
            Assert.Equal(string.Empty, ago.Convert("not a date", null, null, null));
        }

        [Fact]
        public void DurationConverter_ReadsIsoMinutesAndSeconds()
        {
            IMvxValueConverter time = new StringToTimeConverrter();
            Assert.Equal("04:13", time.Convert("PT4M13S", null, null, null));
            Assert.Equal("00:09", time.Convert("PT9S", null, null, null));
            Assert.Equal(string.Empty, time.Convert(null, null, null, null));
        }
    }
}
