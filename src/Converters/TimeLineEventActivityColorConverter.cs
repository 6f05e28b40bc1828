using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Activity type -> colour: 1 written test, 2 short test, 3 homework, anything else other.
    /// </summary>
    public class TimeLineEventActivityColorConverter : IValueConverter
    {
        protected virtual Color[] Colors { get; } = { Color.SlateGray, Color.DarkOrange, Color.Purple, Color.Teal };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int type && type > 0 && type < Colors.Length ? Colors[type] : Colors[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
