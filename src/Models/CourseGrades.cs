using System.Linq;

namespace LormeVex.EsDnevnikMob.Models
{
    public class CourseGrades
    {
        public string Course { get; set; }

        public bool IsNumerical { get; set; }

        /// <summary>
        /// The course's final grade, null until it is given.
        /// </summary>
        public string Final { get; set; }

        /// <summary>
        /// The average that the site gives.
        /// </summary>
        public double? AverageTotal { get; set; }

        public GradeParts Parts { get; set; }

        public double? AverageCalculated => Grade.Average(Parts.Part1.Grades.Concat(Parts.Part2.Grades));
    }
}
