/*
 * Unwraps a Grade to its Value text, such as "5" or a descriptive grade's words. A null value, or
 * any object that is not a Grade, gives null instead of throwing.
 */
using System;
using System.Globalization;
using LormeVex.EsDnevnikMob.Models;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Grade -> its text.
    /// </summary>
    public class GradeValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as Grade)?.Value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
