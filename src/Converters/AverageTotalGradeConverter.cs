/*
 * Rounds an average to a whole grade with halves going up, so 4.50 gives 5 and 2.49 gives 2.
 * Values that are not doubles give null, which the average colour converters turn into index 0.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Average -> the grade it rounds to (4.50 -> 5); no average -> null.
    /// </summary>
    public class AverageTotalGradeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double average ? (int?)Math.Round(average, MidpointRounding.AwayFromZero) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
