using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.Converters
{
    /// <summary>
    /// Absence status id -> colour: 1 justified green, 2 unregulated gray, 3 unjustified red.
    /// </summary>
    public class AbsenceColorConverter : GradeColorConverter
    {
        protected override Color[] Colors { get; } = { Color.Default, Color.Green, Color.Gray, Color.Red };
    }
}
