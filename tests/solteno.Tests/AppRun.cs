/*
 * Gives each test its own run: a SchoolServiceHost on loopback with its data in a fresh temporary
 * folder, the service URL handed to the app through SOLTENO_SERVICE_URL, and console output
 * captured so that Run returns only what the latest commands printed. Tests run one at a time
 * across the assembly because a run swaps Console.Out, sets a process-wide environment variable
 * and changes static Xamarin values, and Dispose puts these back. NewPhone replaces Phone, so
 * later commands, logins and reads of the top page go to the newest phone.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using SchoolService;
using solteno.Device;
using solteno.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solteno.Tests
{
    // A fresh school service stand-in on a free loopback port, and phones that launch the app as Android does.
    public sealed class AppRun : IDisposable
    {
        /// <summary>
        /// The Guid-named folder keeps runs apart: the service data goes in its "service" subfolder
        /// and each phone gets a numbered one beside it.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "solteno-tests", Guid.NewGuid().ToString("N"));
        readonly WebApplication service;
        readonly StringWriter screen = new StringWriter();
        readonly TextWriter console = Console.Out;
        int phones;

        public AppRun(string packageName = null, bool launch = true, string[] serviceSettings = null)
        {
            ServiceData = Path.Combine(root, "service");
            // Port 0 lets the system choose a free port. Any serviceSettings, such as OtpMinutes
            // or ForgotPwdKey, are appended to the fixed arguments.
            service = SchoolServiceHost.Create(new[] { "--urls", "http://127.0.0.1:0", "--DataFolder", ServiceData, "--Logging:LogLevel:Default=Warning" }.Concat(serviceSettings ?? new string[0]).ToArray());
            service.Start();
            // Read after Start, because only then does Urls hold the port that was actually bound.
            // It is set before this constructor launches its first phone.
            Environment.SetEnvironmentVariable("SOLTENO_SERVICE_URL", service.Urls.First() + SchoolServiceHost.ServicePath);
            // From here on, everything the phone and the audio player write to the console
            // collects in screen, including lines such as "page: …", "alert: …" and "sound: …".
            Console.SetOut(screen);
            if (launch)
                Phone = NewPhone(packageName);
        }

        public string ServiceData { get; }
        public Phone Phone { get; private set; }
        public clsGlobal Global { get; } = new clsGlobal();

        // Another phone with its own storage; the app runs on it from now on.
        public Phone NewPhone(string packageName = null)
        {
            // The counter is read and then incremented, so the first phone uses "phone0" and the
            // next "phone1". Each phone gets its own storage folder.
            Phone = new Phone(packageName, Path.Combine(root, "phone" + phones++));
            Phone.Launch();
            return Phone;
        }

        // What the phone showed while it ran these commands.
        public string Run(params string[] commands)
        {
            // Returns only the new text. For example, if screen already held 120 characters and
            // the commands printed 30 more, the result is those 30.
            int start = screen.GetStringBuilder().Length;
            foreach (var command in commands)
                Phone.Run(command);
            return screen.ToString().Substring(start);
        }

        public string Shown => screen.ToString();

        /// <summary>
        /// The first btnLogin tap is made on whatever page is showing when Login is called. The
        /// last tap submits the chosen role, user ID and password.
        /// </summary>
        public string Login(string user, string password, bool staff = false) =>
            Run("tap btnLogin", staff ? "check rbStaff" : "check rbStudent", "type txtUserID " + user, "type txtPassword " + password, "tap btnLogin");

        /// <summary>
        /// Reads the rows through the app's own clsGlobal.GetDataTable, so the query goes to the
        /// service. Columns are joined with ":" and rows with ";", so rows (1,P) and (2,A) give
        /// "1:P;2:A", and no rows give "".
        /// </summary>
        public string Query(string sql, string db = "My1") => Global.GetDataTable(sql, db).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(":", r.ItemArray)).Aggregate("", (a, b) => a == "" ? b : a + ";" + b);

        /// <summary>
        /// Tests also call this part-way through, so that later service calls from the app fail.
        /// </summary>
        public void Stop() => service.StopAsync().Wait();

        public void Dispose()
        {
            // The console is restored first, so that output after the run is disposed no longer
            // goes into screen. The two statics reset below are the ones tests change: the iOS
            // platform and "net off".
            Console.SetOut(console);
            Stop();
            Xamarin.Forms.Forms.RuntimePlatform = Xamarin.Forms.Device.Android;
            Xamarin.Essentials.Connectivity.NetworkAccess = Xamarin.Essentials.NetworkAccess.Internet;
        }
    }
}
