/*
 * True only for a TimeLineEvent whose Type is exactly "final", compared case-sensitively. Other
 * events, null, and values that are not TimeLineEvents all give false, because a null Type
 * compared with "final" is false.
 */
using System;
using System.Globalization;
using LormeVex.EsDnevnikMob.Models;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Timeline event -> whether its grade is a final grade.
    /// </summary>
    public class TimeLineEventFinalGradeVisibleFlagConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as TimeLineEvent)?.Type == "final";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
