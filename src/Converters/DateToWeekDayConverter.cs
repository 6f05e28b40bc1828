/*
 * Names a date's weekday in Serbian, taking the word from WeekDays by the date's DayOfWeek number.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    public class DateToWeekDayConverter : IValueConverter
    {
        /// <summary>
        /// Ordered like DayOfWeek, which counts Sunday as 0, so Sunday comes first; a Monday has
        /// DayOfWeek 1 and gets the second word.
        /// </summary>
        private static readonly string[] WeekDays =
        {
            "недеља", "понедељак", "уторак", "среда", "четвртак", "петак", "субота"
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return WeekDays[(int)((DateTime)value).DayOfWeek];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
