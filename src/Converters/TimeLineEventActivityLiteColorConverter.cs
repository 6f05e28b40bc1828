/*
 * Paler shades of the activity colours, position for position: activity types 1 to 3 get their own
 * shade, and any other type gets LightGray.
 */
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    public class TimeLineEventActivityLiteColorConverter : TimeLineEventActivityColorConverter
    {
        protected override Color[] Colors { get; } =
        {
            Color.LightGray, Color.FromHex("#FFE0B2"), Color.FromHex("#E1BEE7"), Color.FromHex("#B2DFDB")
        };
    }
}
