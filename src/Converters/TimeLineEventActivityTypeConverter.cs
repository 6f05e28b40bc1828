using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Activity type -> its FontAwesome glyph: 1 written test, 2 short test, 3 homework, anything else a calendar.
    /// </summary>
    public class TimeLineEventActivityTypeConverter : IValueConverter
    {
        private static readonly string[] Glyphs = { "\uf073", "\uf15c", "\uf328", "\uf044" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int type && type > 0 && type < Glyphs.Length ? Glyphs[type] : Glyphs[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
