using System;

namespace LormeVex.EsDnevnikMob.Models
{
    /// <summary>
    /// A grade ("grade"), a final grade ("final"), an absence ("absence") or an activity ("activity"),
    /// or the timeline's loading row.
    /// </summary>
    public class TimeLineEvent
    {
        public string Type { get; set; }

        public DateTime Date { get; set; }

        public string Course { get; set; }

        public string Note { get; set; }

        public Grade Grade { get; set; }

        public int StatusId { get; set; }

        public string Status { get; set; }

        public int SchoolHour { get; set; }

        public string WorkHourNote { get; set; }

        public int ActivityType { get; set; }

        public string ActivityTypeText { get; set; }

        public bool IsLoading { get; set; }
    }
}
