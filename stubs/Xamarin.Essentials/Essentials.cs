// Stand-in for Xamarin.Essentials (the served package throws for every device call off the phone): the members the app
// calls, backed by the phone stand-in (stubs/Android, stubs/Device) instead of a real Android device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

    public enum ConnectionProfile { Unknown = 0, Bluetooth = 1, Cellular = 2, Ethernet = 3, WiFi = 4 }

    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
        {
            AppInfo.PackageName = activity.PackageName;
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }

    public static class AppInfo
    {
        public static string PackageName { get; internal set; }
    }

    public static class Connectivity
    {
        // The phone's network: a run or a test switches it off and on.
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles =>
            NetworkAccess == NetworkAccess.None ? new ConnectionProfile[0] : new[] { ConnectionProfile.WiFi };
    }

    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { get; set; }
    }

    // Kept in a file in the app's own storage, so they outlive a launch as the phone's shared preferences do.
    public static class Preferences
    {
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), AppInfo.PackageName + ".preferences");

        static Dictionary<string, string> Load() =>
            File.Exists(FilePath)
                ? File.ReadAllLines(FilePath).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
                : new Dictionary<string, string>();

        static void Save(string key, string value)
        {
            var values = Load();
            values[key] = value;
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + v.Value));
        }

        public static string Get(string key, string defaultValue) => Load().TryGetValue(key, out var value) ? value : defaultValue;

        public static bool Get(string key, bool defaultValue) => Load().TryGetValue(key, out var value) ? bool.Parse(value) : defaultValue;

        public static void Set(string key, string value) => Save(key, value);

        public static void Set(string key, bool value) => Save(key, value.ToString());
    }
}
