// Stand-in for Prism: navigates from its page (or, with none, from the application) by page names.
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public class PageNavigationService : INavigationService
    {
        private readonly Page _page;

        public PageNavigationService(Page page)
        {
            _page = page;
        }

        /// <summary>
        /// This returns a plain Task, so an unknown page name faults it, while Prism returns an
        /// INavigationResult that reports the failure.
        /// </summary>
        public async Task NavigateAsync(string name, NavigationParameters parameters = null)
        {
            var parent = _page;
            foreach (var segment in name.Split('/'))
            {
                var page = ((PrismApplication)Application.Current).Container.CreatePage(segment);
                if (parent == null)
                {
                    Application.Current.MainPage = page;
                }
                else
                {
                    await parent.Navigation.PushAsync(page);
                }
                (page.BindingContext as INavigationAware)?.OnNavigatedTo(parameters ?? new NavigationParameters());
                parent = page;
            }
        }
    }
}
