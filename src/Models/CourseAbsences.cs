/*
 * One course's absences, grouped by status, as GetAbsencesAsync lists them.
 */
namespace LormeVex.EsDnevnikMob.Models
{
    public class CourseAbsences
    {
        public string Name { get; set; }

        public AbsentStatuses AbsentStatuses { get; set; }
    }
}
