// Stand-in for Xamarin.Forms.Platform.Android: the Forms platform of the phone stand-in. It shows the app's pages as
// text on this machine's console: the page on top, page changes and alerts (each answered OK).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        // "Android" on the phone; a test may set "iOS" to run the app's iOS branches.
        public static string RuntimePlatform { get; set; } = Device.Android;

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class PhoneDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => Forms.RuntimePlatform;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            // The phone's main thread is the one that runs the user's commands.
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => GetMD5Hash(input);
            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
            /// <summary>
            /// Every named font size is 14 here, whatever the size asked for.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
            public void OpenUriAction(Uri uri) => Console.WriteLine("activity started: browser (" + uri + ")");
            public void QuitApplication() => Environment.Exit(0);
            /// <summary>
            /// Tickers and timers (this and StartTimer below) throw here, so animations and
            /// Device.StartTimer fail, unlike Forms, which runs them.
            /// </summary>
            public Ticker CreateTicker() => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Platform platform;

        public void LoadApplication(Application application)
        {
            platform?.Close();
            platform = new Platform(application);
        }

        // Back goes to the page on top: a modal page closes itself unless it takes the key.
        public override void OnBackPressed()
        {
            platform.Top.SendBackButtonPressed();
        }
    }

    // The Forms navigation of the phone: the main page and the stack of modal pages over it.
    public class Platform : INavigation
    {
        readonly List<Page> modalStack = new List<Page>();

        public Platform(Application application)
        {
            Application = application;
            application.NavigationProxy.Inner = this;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine("alert: " + alert.Title + ": " + alert.Message + " [" + (alert.Accept ?? alert.Cancel) + "]");
                alert.SetResult(true);
            });
            Show(application.MainPage, null);
        }

        public Application Application { get; }
        public IReadOnlyList<Page> ModalStack => modalStack;
        public IReadOnlyList<Page> NavigationStack => new Page[0];

        internal void Close() => MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);

        internal Page Top => modalStack.LastOrDefault() ?? Application.MainPage;

        static void Show(Page page, Page hidden)
        {
            hidden?.SendDisappearing();
            Console.WriteLine("page: " + page.GetType().Name);
            page.IsPlatformEnabled = true;
            page.SendAppearing();
        }

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            var hidden = Top;
            modalStack.Add(page);
            Show(page, hidden);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = modalStack.Last();
            modalStack.Remove(page);
            Show(Top, page);
            return Task.FromResult(page);
        }

        /// <summary>
        /// Only modal navigation works here: the NavigationPage members throw and NavigationStack
        /// is always empty, unlike Forms.
        /// </summary>
        public void InsertPageBefore(Page page, Page before) => throw new NotSupportedException();
        public Task<Page> PopAsync() => throw new NotSupportedException();
        public Task<Page> PopAsync(bool animated) => throw new NotSupportedException();
        public Task PopToRootAsync() => throw new NotSupportedException();
        public Task PopToRootAsync(bool animated) => throw new NotSupportedException();
        public Task PushAsync(Page page) => throw new NotSupportedException();
        public Task PushAsync(Page page, bool animated) => throw new NotSupportedException();
        public void RemovePage(Page page) => throw new NotSupportedException();
    }
}
