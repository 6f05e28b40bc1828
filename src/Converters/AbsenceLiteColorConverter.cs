/*
 * Absence status ids 1 to 3 get paler shades, in the same order as AbsenceColorConverter; any
 * other value gets Default.
 */
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    public class AbsenceLiteColorConverter : AbsenceColorConverter
    {
        protected override Color[] Colors { get; } =
        {
            Color.Default, Color.FromHex("#C8E6C9"), Color.LightGray, Color.FromHex("#FFCDD2")
        };
    }
}
