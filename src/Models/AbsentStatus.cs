/*
 * The absence events of one status, kept as TimeLineEvents like the timeline's.
 */
namespace LormeVex.EsDnevnikMob.Models
{
    public class AbsentStatus
    {
        public TimeLineEvent[] Absents { get; set; }
    }
}
