/*
 * Lists the students that the service returns and opens StudentPage for a tapped one.
 * OnNavigatedTo holds IsBussy true around the fetch. The tap handler reads SelectedStudent, so the
 * list's selection must already have set it when ItemTappedCommand runs with the ListView as its
 * parameter.
 */
using System.Collections.Generic;
using LormeVex.EsDnevnikMob.Models;
using LormeVex.EsDnevnikMob.Services;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.ViewModels
{
    public class StudentListPageViewModel : BindableBase, INavigationAware
    {
        private readonly INavigationService _navigationService;
        private readonly IEsDnevnikService _esDnevnikService;
        private List<Student> _students;
        private Student _selectedStudent;
        private bool _isBussy;

        public StudentListPageViewModel(INavigationService navigationService, IEsDnevnikService esDnevnikService)
        {
            _navigationService = navigationService;
            _esDnevnikService = esDnevnikService;
            ItemTappedCommand = new DelegateCommand<ListView>(OnItemTapped);
        }

        public string Title { get; } = "Ученици";

        public List<Student> Students
        {
            get { return _students; }
            set { SetProperty(ref _students, value); }
        }

        public Student SelectedStudent
        {
            get { return _selectedStudent; }
            set { SetProperty(ref _selectedStudent, value); }
        }

        public bool IsBussy
        {
            get { return _isBussy; }
            set { SetProperty(ref _isBussy, value); }
        }

        public DelegateCommand<ListView> ItemTappedCommand { get; }

        /// <summary>
        /// Prism calls this on every arrival at the page, including the return from a student's
        /// page, so the list is fetched again each time.
        /// </summary>
        public async void OnNavigatedTo(NavigationParameters parameters)
        {
            IsBussy = true;
            Students = await _esDnevnikService.GetStudentsAsync();
            IsBussy = false;
        }

        private async void OnItemTapped(ListView list)
        {
            // SelectedStudent is read before the selection is cleared: if SelectedItem is bound to
            // it, the next line would set it to null.
            var parameters = new NavigationParameters { { "student", SelectedStudent } };
            // Clearing the selection leaves no row highlighted when the user comes back from the
            // student's page.
            list.SelectedItem = null;
            await _navigationService.NavigateAsync("StudentPage", parameters);
        }
    }
}
