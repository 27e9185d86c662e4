// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: puts a Xamarin.Forms platform in place
// (Device.PlatformServices, Device.Info, the idiom, system resources, the Export attributes) for a
// phone run off the device; the main thread is the caller's thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportCellAttribute : HandlerAttribute
    {
        public ExportCellAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportImageSourceHandlerAttribute : HandlerAttribute
    {
        public ExportImageSourceHandlerAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        static readonly object gate = new object();

        /// <summary>Every address the app opened (Device.OpenUri), in order.</summary>
        public static List<string> OpenedUris { get; } = new List<string>();

        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Both arguments are ignored here, unlike Xamarin.Forms, whose Init keeps and uses the
        /// Android context.
        /// </summary>
        public static void Init(Android.Content.Context context, Android.OS.Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute) });
            RegisterDependencies();
            IsInitialized = true;
        }

        /// <summary>
        /// DependencyService reads [assembly: Dependency] once; an assembly loaded after that (a later
        /// Init in the same process) has its implementors registered here.
        /// </summary>
        static void RegisterDependencies()
        {
            var register = typeof(DependencyService).GetMethods().First(m => m.Name == "Register" && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 0);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var attribute in assembly.GetCustomAttributesData().Where(a => a.AttributeType == typeof(DependencyAttribute)))
                    register.MakeGenericMethod((Type)attribute.ConstructorArguments[0].Value).Invoke(null, null);
            }
        }

        internal static void Opened(Uri uri)
        {
            lock (gate) { OpenedUris.Add(uri.ToString()); }
            Console.WriteLine($"[opened] {uri}");
        }

        /// <summary>
        /// The screen values are fixed, unlike Xamarin.Forms, which reads them from the device's
        /// display.
        /// </summary>
        class PhoneDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(411, 731);
            public override double ScalingFactor => 2.625;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                return new ResourceDictionary();
            }
        }

        class PlatformTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer()
            {
                timer = new Timer(_ => SendSignals(), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// This is always Light, unlike Xamarin.Forms, which follows the app's night mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            /// <summary>
            /// The action runs at once on the caller's thread, unlike Xamarin.Forms, which posts it
            /// to Android's main looper.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action)
            {
                action();
            }

            public Ticker CreateTicker()
            {
                return new PlatformTicker();
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                using (var sha = SHA256.Create())
                {
                    return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
                }
            }

            public string GetMD5Hash(string input)
            {
                return GetHash(input);
            }

            /// <summary>Android's text sizes in scaled pixels.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Caption: return 12;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new HttpClient())
                {
                    var response = await client.GetAsync(uri, cancellationToken);
                    return await response.Content.ReadAsStreamAsync();
                }
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                // This throws, unlike Xamarin.Forms on Android, which returns the app's isolated
                // storage.
                throw new NotSupportedException("No isolated storage on this platform.");
            }

            public void OpenUriAction(Uri uri)
            {
                // The address is only recorded, where Xamarin.Forms starts an Android activity for
                // it.
                Opened(uri);
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                // The callback runs on a thread-pool timer thread, not posted to the main thread
                // as in Xamarin.Forms.
                timer = new Timer(_ =>
                {
                    if (!callback())
                        timer.Dispose();
                }, null, interval, interval);
            }

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                // No native view is drawn here, so it takes no room.
                return new SizeRequest(Size.Zero);
            }
        }
    }
}
