using System;
using System.Linq;
using LormeVex.EsDnevnikMob.Host;
using LormeVex.EsDnevnikMob.Server;
using Xunit;

// Device, Application and DependencyService are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LormeVex.EsDnevnikMob.Tests
{
    /// <summary>
    /// The site stand-in on a free loopback port, and the app's service pointed at it.
    /// </summary>
    public static class Site
    {
        static Site()
        {
            var site = SiteServer.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("ESDNEVNIK_URL", site.Urls.First());
        }

        /// <summary>
        /// A phone that has started App and, given an account, has logged in with it.
        /// </summary>
        public static Phone StartPhone(string username = null, string password = null)
        {
            var phone = new Phone();
            if (username != null)
            {
                phone.Input("type entryUsername " + username);
                phone.Input("type entryPassword " + password);
                phone.Input("tap buttonLogin");
            }
            return phone;
        }
    }
}
