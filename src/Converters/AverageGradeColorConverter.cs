/*
 * Colours an average like the grade it rounds to, so 4.50 takes grade 5's colour and no average
 * takes index 0.
 */
namespace LormeVex.EsDnevnikMob.Converters
{
    public class AverageGradeColorConverter : GradeColorConverter
    {
        protected override int ToGrade(object value)
        {
            return base.ToGrade(new AverageTotalGradeConverter().Convert(value, typeof(int), null, null));
        }
    }
}
