using System;
using System.Globalization;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Grade 1..5 (a number or its text) -> its colour; any other grade -> the colour of descriptive grades.
    /// A number that has no colour in Colors gets the first one.
    /// </summary>
    public class GradeColorConverter : IValueConverter
    {
        protected virtual Color[] Colors { get; } =
        {
            Color.SteelBlue, Color.Red, Color.OrangeRed, Color.Orange, Color.YellowGreen, Color.Green
        };

        protected virtual int ToGrade(object value)
        {
            return int.TryParse(value?.ToString(), out var grade) && grade > 0 && grade < Colors.Length ? grade : 0;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Colors[ToGrade(value)];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
