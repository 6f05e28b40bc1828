/*
 * Paler shades for GradeColorConverter's indices, position for position: LightSteelBlue at index
 * 0, then one shade for each of grades 1 to 5.
 */
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    public class GradeLiteColorConverter : GradeColorConverter
    {
        protected override Color[] Colors { get; } =
        {
            Color.LightSteelBlue, Color.FromHex("#FFCDD2"), Color.FromHex("#FFCCBC"), Color.FromHex("#FFE0B2"),
            Color.FromHex("#F0F4C3"), Color.FromHex("#C8E6C9")
        };
    }
}
