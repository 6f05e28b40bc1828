using System.Collections.Generic;
using System.Linq;

namespace LormeVex.EsDnevnikMob.Models
{
    /// <summary>
    /// One half-year of a course: its grades and its final grade, if given.
    /// </summary>
    public class GradePart
    {
        public List<Grade> Grades { get; set; } = new List<Grade>();

        public Grade Final { get; set; }

        public string GradesString => string.Join(" ", Grades.Select(g => g.Value));

        public double? Average => Grade.Average(Grades);
    }
}
