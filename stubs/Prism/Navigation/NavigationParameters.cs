// Stand-in for Prism: the values handed on to the page navigated to.
using System.Collections.Generic;

namespace Prism.Navigation
{
    public class NavigationParameters : Dictionary<string, object>
    {
        public T GetValue<T>(string key)
        {
            return (T)this[key];
        }
    }
}
