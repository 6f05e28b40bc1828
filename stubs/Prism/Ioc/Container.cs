// Stand-in for Prism: creates the registered pages, and view models with their constructors' arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public class Container : IContainerRegistry
    {
        private readonly Dictionary<string, Type> _pages = new Dictionary<string, Type>();
        private readonly Dictionary<Type, Type> _singletonTypes = new Dictionary<Type, Type>();
        private readonly Dictionary<Type, object> _singletons = new Dictionary<Type, object>();

        public void RegisterForNavigation<TView>() where TView : Page
        {
            _pages[typeof(TView).Name] = typeof(TView);
        }

        public void RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            _singletonTypes[typeof(TFrom)] = typeof(TTo);
        }

        public Page CreatePage(string name)
        {
            // Pages need a public parameterless constructor here, while Prism resolves pages
            // through its container, so their constructors can take registered services.
            return (Page)Activator.CreateInstance(_pages[name]);
        }

        public object Resolve(Type type, Page page)
        {
            if (type == typeof(INavigationService))
            {
                return new PageNavigationService(page);
            }
            if (_singletonTypes.TryGetValue(type, out var implementation))
            {
                if (!_singletons.TryGetValue(type, out var singleton))
                {
                    _singletons[type] = singleton = Resolve(implementation, page);
                }
                return singleton;
            }
            var constructor = type.GetConstructors().Single();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType, page)).ToArray());
        }
    }
}
