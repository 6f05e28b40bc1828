/*
 * A course's two half-years, whose grades CourseGrades.AverageCalculated averages together.
 */
namespace LormeVex.EsDnevnikMob.Models
{
    public class GradeParts
    {
        public GradePart Part1 { get; set; }

        public GradePart Part2 { get; set; }
    }
}
