/*
 * Sizes a grade's text at 40 when its Value parses as an integer and 16 otherwise. A descriptive
 * grade, a null Value and a value that is not a Grade therefore all get the small size.
 */
using System;
using System.Globalization;
using LormeVex.EsDnevnikMob.Models;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Grade -> font size: a number big, a descriptive grade smaller.
    /// </summary>
    public class GradeFontSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return int.TryParse((value as Grade)?.Value, out _) ? 40.0 : 16.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
