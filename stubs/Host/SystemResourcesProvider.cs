// Stand-in for the phone's system resources: the phone has none to add.
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace LormeVex.EsDnevnikMob.Host
{
    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
