/*
 * Drives the login page. LoginNavigateCommand sends Username and Password to the service and
 * pushes the student list on success. IsLogging, mirrored by IsNotLogging, marks a login in
 * progress, and AppearingCommand clears it when the page shows again. A failed login instead shows
 * the failed-login flag and clears IsLogging at once.
 */
using System;
using LormeVex.EsDnevnikMob.Services;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob.ViewModels
{
    public class MainPageViewModel : BindableBase
    {
        private readonly INavigationService _navigationService;
        private readonly IEsDnevnikService _esDnevnikService;
        private string _username;
        private string _password;
        private bool _isLogging;
        private bool _isVisibleFailedLoginInstruction;

        public MainPageViewModel(INavigationService navigationService, IEsDnevnikService esDnevnikService)
        {
            _navigationService = navigationService;
            _esDnevnikService = esDnevnikService;
            LoginNavigateCommand = new DelegateCommand(OnLoginNavigate);
            // The browser address is fixed here, unlike the service's, which an environment
            // variable can change.
            OpenBrowserCommand = new DelegateCommand(() => Device.OpenUri(new Uri("https://moj.esdnevnik.rs")));
            // Only IsLogging is cleared here; the failed-login message stays until the next
            // attempt resets it.
            AppearingCommand = new DelegateCommand(() => IsLogging = false);
        }

        public string Title { get; } = "Е-дневник";

        public string Username
        {
            get { return _username; }
            set { SetProperty(ref _username, value); }
        }

        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value); }
        }

        public bool IsLogging
        {
            get { return _isLogging; }
            set
            {
                SetProperty(ref _isLogging, value);
                // SetProperty raises the change for IsLogging only, so the computed IsNotLogging
                // needs its own notice, or views bound to it would keep the old value.
                RaisePropertyChanged(nameof(IsNotLogging));
            }
        }

        public bool IsNotLogging => !IsLogging;

        public bool IsVisibleFailedLoginInstruction
        {
            get { return _isVisibleFailedLoginInstruction; }
            set { SetProperty(ref _isVisibleFailedLoginInstruction, value); }
        }

        public DelegateCommand LoginNavigateCommand { get; }

        public DelegateCommand OpenBrowserCommand { get; }

        public DelegateCommand AppearingCommand { get; }

        private async void OnLoginNavigate()
        {
            // Both flags change before the await, so the view reflects the running attempt and
            // hides an old failure message while the request is pending.
            IsLogging = true;
            IsVisibleFailedLoginInstruction = false;
            if (await _esDnevnikService.LoginAsync(Username, Password))
            {
                // The form stays disabled until the page appears again.
                await _navigationService.NavigateAsync("StudentListPage");
            }
            else
            {
                // The message is set before the form is re-enabled and cleared at the start of
                // each attempt, so it only ever describes the latest try.
                IsVisibleFailedLoginInstruction = true;
                IsLogging = false;
            }
        }
    }
}
