// Stand-in for Xamarin.Forms' Android platform (not served for this host): Forms.Init puts a
// platform service in place whose main thread is the stand-in's Looper, and
// FormsAppCompatActivity loads the application and passes sleep and resume on to it.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// The addresses Device.OpenUri was asked to open, as a phone would open them.
        /// </summary>
        public static event Action<Uri> UriOpened;

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            IsInitialized = true;
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() { return new ResourceDictionary(); }
        }

        /// <summary>
        /// Enabling and disabling the timer do nothing here, so Forms animations get no ticks,
        /// unlike the Android ticker, which drives them from display frames.
        /// </summary>
        class NoTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }

        class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;
            public string RuntimePlatform => Device.Android;
            /// <summary>
            /// Always Light in this stub, whereas Android reports the device's light or dark
            /// setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) { Looper.MainLooper.Post(action); }
            public Ticker CreateTicker() { return new NoTicker(); }
            public Assembly[] GetAssemblies() { return AppDomain.CurrentDomain.GetAssemblies(); }

            public string GetHash(string input) { return GetMD5Hash(input); }

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                    return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
            }

            public Color GetNamedColor(string name) { return Color.Default; }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 12;
                    case NamedSize.Large: return 18;
                    default: return 14;
                }
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                // Always 100 by 20 in this stub, whereas Android measures the native view against
                // the constraints.
                return new SizeRequest(new Size(100, 20));
            }

            /// <summary>
            /// Both throw in this stub, whereas Android downloads the stream and opens the app's
            /// isolated storage.
            /// </summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) { throw new NotSupportedException("no network images here"); }
            public IIsolatedStorageFile GetUserStoreForApplication() { throw new NotSupportedException("no isolated storage here"); }

            public void OpenUriAction(Uri uri)
            {
                // Only logs and raises UriOpened in this stub, whereas Android starts an activity
                // to view the address.
                Console.WriteLine("OpenUri: " + uri);
                UriOpened?.Invoke(uri);
            }

            public void QuitApplication() { Android.App.Activity.FinishAll(); }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Action tick = null;
                tick = () => { if (callback()) Looper.MainLooper.PostDelayed(tick, interval); };
                Looper.MainLooper.PostDelayed(tick, interval);
            }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        bool paused;

        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        /// <summary>
        /// The application this activity shows.
        /// </summary>
        public new Application Application { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); }

        protected void LoadApplication(Application application)
        {
            Application = application;
            application.SendStart();
        }

        protected override void OnPause()
        {
            paused = true;
            Application?.SendSleep();
        }

        protected override void OnResume()
        {
            if (paused)
            {
                paused = false;
                Application?.SendResume();
            }
        }
    }
}
