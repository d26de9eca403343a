// Stand-in for the phone (no Android device on this machine): it installs and launches the app's head as Android does,
// plays the push service and the camera, and shows the screen as text after each command the user types.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Firebase.Messaging;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace solteno.Device
{
    public class Phone
    {
        static readonly Assembly appAssembly = typeof(solteno.Droid.MainActivity).Assembly;
        readonly string dataFolder;

        // packageName: another school's build of the app; else the manifest's package.
        public Phone(string packageName = null, string dataFolder = null)
        {
            ActivityThread.PackageName = packageName ?? ManifestPackage();
            this.dataFolder = dataFolder ?? Environment.GetEnvironmentVariable("SOLTENO_PHONE_DATA") ?? Path.Combine(AppContext.BaseDirectory, "phone");
            Directory.CreateDirectory(Path.Combine(this.dataFolder, "Documents"));
        }

        // The app's own storage: its files (MyDocuments) and preferences live there, across launches.
        void UseStorage() => Environment.SetEnvironmentVariable("HOME", dataFolder);

        public static string ManifestPackage() =>
            XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root.Attribute("package").Value;

        public Page TopPage => Xamarin.Forms.Application.Current.NavigationProxy.ModalStack.LastOrDefault() ?? Xamarin.Forms.Application.Current.MainPage;

        public void Launch()
        {
            UseStorage();
            // This launch and the OnNewToken call after it run on every Launch and restart, with
            // the token kept in the data folder; Firebase calls OnNewToken only when a token is
            // created or changed.
            ActivityThread.LaunchApp(appAssembly);
            // The push service hands the app its token once the app runs.
            MessagingService().OnNewToken(PushToken());
        }

        string PushToken()
        {
            string file = Path.Combine(dataFolder, "push-token");
            if (!File.Exists(file))
                File.WriteAllText(file, "phone-" + Guid.NewGuid().ToString("N"));
            return File.ReadAllText(file);
        }

        static FirebaseMessagingService MessagingService() =>
            (FirebaseMessagingService)Activator.CreateInstance(appAssembly.GetTypes().Single(t => t.IsSubclassOf(typeof(FirebaseMessagingService))));

        // One typed command; then the screen.
        public void Run(string line)
        {
            UseStorage();
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : "";
            string[] nameAndText = rest.Split(' ', 2);
            switch (words[0])
            {
                case "type": Find<Entry>(nameAndText[0]).Text = nameAndText.Length > 1 ? nameAndText[1] : ""; break;
                case "check": Find<RadioButton>(rest).IsChecked = true; break;
                case "tap": ((IButtonController)Find<Button>(rest)).SendClicked(); break;
                case "scan": Named<ZXing.Net.Mobile.Forms.ZXingScannerView>().RaiseScanResult(new ZXing.Result(rest, null, null, ZXing.BarcodeFormat.QR_CODE)); break;
                case "back": ActivityThread.CurrentActivity.OnBackPressed(); break;
                case "net": Connectivity.NetworkAccess = rest == "off" ? NetworkAccess.None : NetworkAccess.Internet; break;
                case "restart": Launch(); break;
                case "push":
                    string[] parts = rest.Split('|');
                    MessagingService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "type", parts[0] }, { "title", parts.ElementAtOrDefault(1) ?? "" }, { "message", parts.ElementAtOrDefault(2) ?? "" } }));
                    break;
                case "open":
                    var notification = NotificationManager.Posted.Last();
                    NotificationManager.Posted.Remove(notification);
                    notification.ContentIntent.Send();
                    break;
                case "link":
                    var webView = Named<LocationWebView>();
                    var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, webView.Source, rest);
                    webView.SendNavigating(navigating);
                    if (!navigating.Cancel)
                        webView.Source = rest;
                    break;
                default: Console.WriteLine("commands: type NAME TEXT, check NAME, tap NAME, scan TEXT, back, net on|off, restart, push TYPE|TITLE|MESSAGE, open, link URL"); return;
            }
            Show();
        }

        // The named views of the page on top (x:Name), in the page's order.
        IEnumerable<(string Name, Element View)> NamedViews()
        {
            var page = TopPage;
            return page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Concat(page.GetType().BaseType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                .Where(f => f.GetCustomAttribute<GeneratedCodeAttribute>() != null && typeof(View).IsAssignableFrom(f.FieldType))
                .Select(f => (f.Name, (Element)f.GetValue(page)));
        }

        T Named<T>() => NamedViews().Select(v => v.View).OfType<T>().FirstOrDefault()
            ?? throw new ArgumentException("no " + typeof(T).Name + " on " + TopPage.GetType().Name);

        T Find<T>(string name) where T : Element =>
            NamedViews().Where(v => v.Name == name).Select(v => v.View).OfType<T>().FirstOrDefault()
            ?? throw new ArgumentException("no " + typeof(T).Name + " named " + name + " on " + TopPage.GetType().Name);

        public void Show()
        {
            Console.WriteLine("[" + TopPage.GetType().Name + "]");
            foreach (var (name, view) in NamedViews())
            {
                string state = view switch
                {
                    Entry e => "\"" + (e.IsPassword ? new string('*', (e.Text ?? "").Length) : e.Text) + "\"" + (e.IsReadOnly ? " read-only" : "") + (e.IsVisible ? "" : " hidden"),
                    RadioButton r => (r.IsChecked ? "(x) " : "( ) ") + r.Content,
                    Label l => "\"" + l.Text + "\"",
                    WebView w => "web " + (w.Source as UrlWebViewSource)?.Url,
                    Button b => "button " + b.Text,
                    _ => null,
                };
                if (state != null)
                    Console.WriteLine("  " + name + ": " + state);
            }
        }
    }
}
