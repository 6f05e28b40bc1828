/*
 * Turns the site's gender code into its Serbian word: "M" gives male and "F" gives female. Any
 * other value, including null and non-strings, passes through unchanged, so an unknown code shows
 * exactly as it came.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Gender as the site gives it (M or F) -> its word.
    /// </summary>
    public class GenderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as string)
            {
                case "M":
                    return "мушки";
                case "F":
                    return "женски";
                default:
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
