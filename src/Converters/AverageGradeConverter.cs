/*
 * Shows an average as text with two decimals and a dot whatever the culture, so 4.333 becomes
 * "4.33". Any value that is not a double, null included, becomes an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Average -> its text with two decimals; no average -> empty.
    /// </summary>
    public class AverageGradeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double average ? average.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
