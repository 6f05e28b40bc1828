using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Activity type -> colour: 1 written test, 2 short test, 3 homework, anything else other.
    /// </summary>
    public class TimeLineEventActivityColorConverter : GradeColorConverter
    {
        protected override Color[] Colors { get; } = { Color.SlateGray, Color.DarkOrange, Color.Purple, Color.Teal };
    }
}
