/*
 * Gives true only for a GradePart whose Final is set. A missing half-year, or any object that is
 * not a GradePart, gives false through the null-conditional instead of throwing.
 */
using System;
using System.Globalization;
using LormeVex.EsDnevnikMob.Models;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Half-year -> whether it has a final grade.
    /// </summary>
    public class GradeFinalVisibleFlagConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as GradePart)?.Final != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
