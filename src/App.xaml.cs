/*
 * Wires the app together with Prism. The service is registered as one shared instance, so the
 * session that login opens in its HttpClient also serves the later student requests. The pages are
 * registered for navigation by name, and start-up shows MainPage inside a NavigationPage that
 * later pages are pushed onto.
 */
using LormeVex.EsDnevnikMob.Services;
using LormeVex.EsDnevnikMob.Views;
using Prism;
using Prism.Ioc;
using Xamarin.Forms;

namespace LormeVex.EsDnevnikMob
{
    public partial class App : PrismApplication
    {
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IEsDnevnikService, EsDnevnikService>();
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<MainPage>();
            containerRegistry.RegisterForNavigation<StudentListPage>();
            containerRegistry.RegisterForNavigation<StudentPage>();
        }

        protected override async void OnInitialized()
        {
            InitializeComponent();
            await NavigationService.NavigateAsync("NavigationPage/MainPage");
        }
    }
}
