// Plain stand-in for the Xamarin.Forms Android platform, which cannot run here: Forms.Init installs a
// headless platform (no renderers, nothing drawn), and FormsAppCompatActivity loads and starts the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Activity activity, Bundle bundle)
        {
            Device.PlatformServices = new HeadlessPlatformServices();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResourcesProvider());
            // Android keeps the properties in the app's own storage; here, in the user's local data folder.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            string file = Path.Combine(folder, activity.GetType().Assembly.GetName().Name + ".properties.xml");
            DependencyService.RegisterSingleton<IDeserializer>(new PropertiesFile(file));
        }

        class HeadlessPlatformServices : IPlatformServices
        {
            // One thread: calls for the main thread run at once.
            public bool IsInvokeRequired => false;

            public void BeginInvokeOnMainThread(Action action) => action();

            // DependencyService looks in these for [assembly: Dependency] classes.
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Fixed to Light, unlike Xamarin.Forms on Android, which reports the device's current
            /// theme.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            // Nothing is drawn: one size for every named font size, and no named colours.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>
            /// Xamarin.Forms on Android returns a working ticker here; this stub throws, so any
            /// animation fails.
            /// </summary>
            public Ticker CreateTicker() => throw new NotSupportedException("No animations on the headless platform.");

            public string GetHash(string input) => throw new NotSupportedException();

            public string GetMD5Hash(string input) => throw new NotSupportedException();

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            public void OpenUriAction(Uri uri) => throw new NotSupportedException();

            /// <summary>
            /// Device.StartTimer on Android keeps calling the callback while it returns true; this
            /// stub throws instead.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

            public void QuitApplication() => throw new NotSupportedException();

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException("Nothing is measured on the headless platform.");
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// An empty dictionary, without the Device.Styles entries that the Android provider
            /// supplies.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Keeps Application.Properties in one file.</summary>
        class PropertiesFile : IDeserializer
        {
            static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
            readonly string path;

            public PropertiesFile(string path)
            {
                this.path = path;
            }

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                if (!File.Exists(path))
                    return Task.FromResult<IDictionary<string, object>>(null);
                using (var stream = File.OpenRead(path))
                    return Task.FromResult<IDictionary<string, object>>((Dictionary<string, object>)Serializer.ReadObject(stream));
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                using (var stream = File.Create(path))
                    Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
                return Task.CompletedTask;
            }
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        internal Application Application { get; private set; }

        /// <summary>Keeps the app and starts it.</summary>
        protected void LoadApplication(Application application)
        {
            Application = application;
            application.SendStart();
        }
    }
}
