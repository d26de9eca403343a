// Stand-in for Xamarin.Essentials (the served package throws for every device call off the phone): the members the app
// calls, backed by the phone stand-in (stubs/Android, stubs/Device) instead of a real Android device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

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
    }

    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { get; set; }
    }

    // Kept in a file in the app's own storage, so they outlive a launch as the phone's shared preferences do.
    public static class Preferences
    {
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), AppInfo.PackageName + ".preferences");

        internal static Dictionary<string, string> Load(string path) =>
            File.Exists(path)
                ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
                : new Dictionary<string, string>();

        internal static void Save(string path, string key, string value)
        {
            var values = Load(path);
            values[key] = value;
            File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
        }

        public static string Get(string key, string defaultValue) => Load(FilePath).TryGetValue(key, out var value) ? value : defaultValue;

        public static bool Get(string key, bool defaultValue) => Load(FilePath).TryGetValue(key, out var value) ? bool.Parse(value) : defaultValue;

        public static void Set(string key, string value) => Save(FilePath, key, value);

        public static void Set(string key, bool value) => Save(FilePath, key, value.ToString());
    }

    // Stand-in for the phone's keystore, which keeps these values encrypted and out of the app's files: here a file of
    // the phone's own storage, beside the app's Documents folder.
    public static class SecureStorage
    {
        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), AppInfo.PackageName + ".keystore");

        public static Task SetAsync(string key, string value)
        {
            Preferences.Save(FilePath, key, value);
            return Task.CompletedTask;
        }

        public static Task<string> GetAsync(string key) => Task.FromResult(Preferences.Load(FilePath).TryGetValue(key, out var value) ? value : null);
    }
}
