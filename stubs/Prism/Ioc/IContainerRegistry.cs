// Stand-in for Prism: what an application registers for navigation and as singletons.
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        void RegisterForNavigation<TView>() where TView : Page;

        void RegisterSingleton<TFrom, TTo>() where TTo : TFrom;
    }
}
