/*
 * Chooses the cell for each timeline row. The loading row is checked first, then the event's Type
 * string; any unrecognised Type, "grade" included, is drawn as a regular grade.
 */
using LormeVex.EsDnevnikMob.Models;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.DataTemplates
{
    /// <summary>
    /// Gives each timeline event its cell by the event's type.
    /// </summary>
    public class TimeLineDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The five templates are built once per selector and reused for every row, so each kind of
        /// row always gets the same DataTemplate instance.
        /// </summary>
        private readonly DataTemplate _gradeRegular = new DataTemplate(typeof(TimeLineGradeRegularViewCell));
        private readonly DataTemplate _gradeFinal = new DataTemplate(typeof(TimeLineGradeFinalViewCell));
        private readonly DataTemplate _absence = new DataTemplate(typeof(TimeLineAbsenceViewCell));
        private readonly DataTemplate _activity = new DataTemplate(typeof(TimeLineActivityViewCell));
        private readonly DataTemplate _loading = new DataTemplate(typeof(TimeLineLoadingViewCell));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The cast throws on an item that is not a TimeLineEvent, so the list's items must all
            // be TimeLineEvents.
            var timeLineEvent = (TimeLineEvent)item;
            // Checked before Type because the loading row is built with only IsLoading set; with
            // no Type it would otherwise fall to the regular grade cell.
            if (timeLineEvent.IsLoading)
            {
                return _loading;
            }
            switch (timeLineEvent.Type)
            {
                case "final":
                    return _gradeFinal;
                case "absence":
                    return _absence;
                case "activity":
                    return _activity;
                default:
                    return _gradeRegular;
            }
        }
    }
}
