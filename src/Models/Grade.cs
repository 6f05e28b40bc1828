using System.Collections.Generic;
using System.Linq;

namespace LormeVex.EsDnevnikMob.Models
{
    public class Grade
    {
        /// <summary>
        /// A number from 1 to 5, or the text of a descriptive grade.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The average of the numerical grades, or null when there are none.
        /// </summary>
        public static double? Average(IEnumerable<Grade> grades)
        {
            var numbers = grades.Select(g => int.TryParse(g.Value, out var number) ? number : 0).Where(n => n > 0).ToList();
            return numbers.Count == 0 ? (double?)null : numbers.Average();
        }
    }
}
