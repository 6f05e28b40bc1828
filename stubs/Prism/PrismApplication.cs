// Stand-in for Prism: an application that registers its types, then starts its navigation.
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism
{
    public abstract class PrismApplication : Application
    {
        protected PrismApplication()
        {
            Container = new Container();
            RegisterTypes(Container);
            NavigationService = new PageNavigationService(null);
            OnInitialized();
        }

        public Container Container { get; }

        protected INavigationService NavigationService { get; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}
