using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Absence status id -> colour: 1 justified green, 2 unregulated gray, 3 unjustified red.
    /// </summary>
    public class AbsenceColorConverter : IValueConverter
    {
        protected virtual Color[] Colors { get; } = { Color.Default, Color.Green, Color.Gray, Color.Red };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int status && status > 0 && status < Colors.Length ? Colors[status] : Colors[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
