/*
 * Feeds the student page. Arrival takes the Student from the navigation parameters, then fetches
 * the first timeline page, the grades and the absences one after another. The timeline is paged: a
 * placeholder loading event sits last in TimeLine, and each time it appears in the list, the next
 * page is inserted before it. An empty page removes the placeholder and ends the paging.
 * _isLoadingTimeLine keeps a second appearance from starting an overlapping fetch.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using LormeVex.EsDnevnikMob.Models;
using LormeVex.EsDnevnikMob.Services;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.ViewModels
{
    public class StudentPageViewModel : BindableBase, INavigationAware
    {
        private readonly IEsDnevnikService _esDnevnikService;
        /// <summary>
        /// This is the single placeholder row; the appearing check compares against it by
        /// reference, so it must stay this same instance.
        /// </summary>
        private readonly TimeLineEvent _loadingEvent = new TimeLineEvent { IsLoading = true };
        private Student _student;
        /// <summary>
        /// Holds the last page number asked for; it is 0 before the first fetch, so the first
        /// request asks for page 1.
        /// </summary>
        private int _timeLinePage;
        private bool _isLoadingTimeLine;
        private string _title;
        private List<CourseGrades> _grades;
        private List<CourseAbsences> _absences;

        public StudentPageViewModel(IEsDnevnikService esDnevnikService)
        {
            _esDnevnikService = esDnevnikService;
            TimeLineItemAppearingCommand = new DelegateCommand<ItemVisibilityEventArgs>(OnTimeLineItemAppearing);
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        /// <summary>
        /// The fetched events, newest first, then the loading row while more can come.
        /// </summary>
        public ObservableCollection<TimeLineEvent> TimeLine { get; } = new ObservableCollection<TimeLineEvent>();

        public List<CourseGrades> Grades
        {
            get { return _grades; }
            set { SetProperty(ref _grades, value); }
        }

        public List<CourseAbsences> Absences
        {
            get { return _absences; }
            set { SetProperty(ref _absences, value); }
        }

        public DelegateCommand<ItemVisibilityEventArgs> TimeLineItemAppearingCommand { get; }

        public async void OnNavigatedTo(NavigationParameters parameters)
        {
            // Requires a Student under the "student" key, as StudentListPageViewModel sends it.
            _student = parameters.GetValue<Student>("student");
            Title = _student.FullName;
            // The placeholder goes in before the first fetch because LoadTimeLinePageAsync inserts
            // each event at Count - 1, just ahead of it.
            TimeLine.Add(_loadingEvent);
            // Grades and absences wait for the first timeline page, so their tabs fill only after
            // it arrives.
            await LoadTimeLinePageAsync();
            Grades = await _esDnevnikService.GetGradesAsync(_student.Id);
            Absences = await _esDnevnikService.GetAbsencesAsync(_student.Id);
        }

        private async void OnTimeLineItemAppearing(ItemVisibilityEventArgs e)
        {
            // Only the placeholder's appearance asks for more, which happens when the list is
            // shown down to its end.
            if (e.Item == _loadingEvent)
            {
                await LoadTimeLinePageAsync();
            }
        }

        private async Task LoadTimeLinePageAsync()
        {
            // A second appearance of the placeholder while a fetch is awaited just returns here.
            if (_isLoadingTimeLine)
            {
                return;
            }
            _isLoadingTimeLine = true;
            // The counter moves before the request, so after pages 1 and 2 it asks for page 3.
            var events = await _esDnevnikService.GetTimeLineAsync(_student.Id, ++_timeLinePage);
            foreach (var timeLineEvent in events)
            {
                // Each event goes just before the placeholder, which keeps the server's order:
                // with [A, loading] and events B then C, the list becomes [A, B, loading] and then
                // [A, B, C, loading].
                TimeLine.Insert(TimeLine.Count - 1, timeLineEvent);
            }
            // An empty page means no events are left, so the placeholder is removed and nothing
            // more is asked for.
            if (events.Count == 0)
            {
                TimeLine.Remove(_loadingEvent);
            }
            _isLoadingTimeLine = false;
        }
    }
}
