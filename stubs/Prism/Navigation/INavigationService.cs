// Stand-in for Prism: navigation by page name, such as "NavigationPage/MainPage" or "StudentListPage".
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationService
    {
        Task NavigateAsync(string name, NavigationParameters parameters = null);
    }
}
