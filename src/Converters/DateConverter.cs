/*
 * Formats a date as day.month.year with a closing dot, so 7 March 2021 becomes "07.03.2021.". The
 * value must be a DateTime, since the cast throws on anything else, null included.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    public class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((DateTime)value).ToString("dd.MM.yyyy.", CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
