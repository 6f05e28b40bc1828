// Stand-in for Prism: a view model that is told the parameters it was navigated to with.
namespace Prism.Navigation
{
    public interface INavigationAware
    {
        void OnNavigatedTo(NavigationParameters parameters);
    }
}
