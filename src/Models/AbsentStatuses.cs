/*
 * One course's absences split into the three statuses, each holding its own events.
 */
namespace LormeVex.EsDnevnikMob.Models
{
    public class AbsentStatuses
    {
        public AbsentStatus Justified { get; set; }

        public AbsentStatus Unregulated { get; set; }

        public AbsentStatus Unjustified { get; set; }
    }
}
