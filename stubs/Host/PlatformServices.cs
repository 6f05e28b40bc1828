// Stand-in for the phone's Xamarin.Forms platform services: no phone or renderer runs here.
// It says "Android", runs main-thread work on the phone's main thread and prints the address that the browser would open.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace LormeVex.EsDnevnikMob.Host
{
    /// <summary>
    /// IsInvokeRequired is always false here, while on Android Xamarin.Forms gives true off the
    /// main looper thread.
    /// </summary>
    public class PlatformServices : IPlatformServices
    {
        // Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption.
        private static readonly double[] NamedSizes = { 14, 10, 12, 17, 22, 14, 28, 24, 16, 12 };
        private readonly SynchronizationContext _mainThread;

        public PlatformServices(SynchronizationContext mainThread)
        {
            _mainThread = mainThread;
        }

        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action)
        {
            _mainThread.Post(state => action(), null);
        }

        public void OpenUriAction(Uri uri)
        {
            Console.WriteLine("browser: " + uri.OriginalString);
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            return NamedSizes[(int)size];
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest();
        }

        /// <summary>
        /// The timer is ignored, so the callback never runs; Xamarin.Forms calls it after each
        /// interval until it returns false.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
        }

        public void QuitApplication()
        {
        }

        public Ticker CreateTicker()
        {
            throw new NotSupportedException();
        }

        public string GetHash(string input)
        {
            throw new NotSupportedException();
        }

        public string GetMD5Hash(string input)
        {
            throw new NotSupportedException();
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException();
        }
    }
}
