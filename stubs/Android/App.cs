// Stand-in for Mono.Android: the Android members the head calls, and the system's side of them (which app is
// installed, the activity on screen, the notifications it posted, the activities it started). No Android runs here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Android.Content
{
    public class Context
    {
        public const string NotificationService = "notification";

        // Every context of the installed app answers with its package.
        public virtual string PackageName => Android.App.ActivityThread.PackageName;

        /// <summary>
        /// Starts any intent from any context; Android also demands the NewTask flag when a
        /// non-activity context such as Application.Context starts an activity, which this stub
        /// does not check.
        /// </summary>
        public virtual void StartActivity(Intent intent) => Android.App.ActivityThread.StartActivity(intent);

        public virtual object GetSystemService(string name) =>
            name == NotificationService ? Android.App.NotificationManager.Instance : null;
    }

    public class ContextWrapper : Context
    {
    }

    [Flags]
    public enum ActivityFlags { ClearTop = 0x04000000, NewTask = 0x10000000 }

    public class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800 }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;
        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public string Scheme => text.Contains(':') ? text.Substring(0, text.IndexOf(':')) : null;
        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public enum BuildVersionCodes { O = 26, Tiramisu = 33 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 33 here, so the channel branch of NotificationHelper always runs; on a
            /// phone this is the device's level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public class Activity : ContextWrapper
    {
        public Intent Intent { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed()
        {
        }
    }

    public class Service : ContextWrapper
    {
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    // The system's side: the installed app's package, the activity on screen, and what else was started.
    public static class ActivityThread
    {
        public static string PackageName { get; set; }
        public static Activity CurrentActivity { get; private set; }
        static readonly SynchronizationContext MainThread = new MainThreadContext();

        // Android starts the activity that the app marks as its launcher.
        public static Activity LaunchApp(Assembly app) =>
            Launch(new Intent(Intent.ActionMain), app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));

        public static void StartActivity(Intent intent)
        {
            if (intent.Component != null)
                Launch(intent, intent.Component);
            else
                Console.WriteLine("activity started: " + AppFor(intent.Data?.Scheme) + " (" + intent.Action + " " + intent.Data + ")");
        }

        static Activity Launch(Intent intent, Type activityType)
        {
            SynchronizationContext.SetSynchronizationContext(MainThread);
            var activity = (Activity)Activator.CreateInstance(activityType);
            activity.Intent = intent;
            CurrentActivity = activity;
            activity.PerformCreate(null);
            return activity;
        }

        static string AppFor(string scheme) => scheme switch
        {
            "tel" => "dialler",
            "mailto" => "mail",
            "sms" => "messages",
            "http" or "https" => "browser",
            _ => "app for " + scheme,
        };
    }

    // The main thread's context: what is posted to it runs at once, and what the app throws reaches whoever drives it.
    class MainThreadContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => d(state);
        public override void Send(SendOrPostCallback d, object state) => d(state);
    }

    public enum NotificationImportance { Default = 3 }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
    }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

    public class PendingIntent
    {
        PendingIntent(Intent intent) { Intent = intent; }
        public Intent Intent { get; }

        /// <summary>
        /// The request code and flags are ignored: each call wraps its own intent, while Android
        /// hands back one shared pending intent for the same request code and a matching intent,
        /// with UpdateCurrent replacing its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);

        public void Send() => ActivityThread.StartActivity(Intent);
    }

    public class Notification
    {
        public string ChannelId { get; private set; }
        public string Title { get; private set; }
        public string Text { get; private set; }
        public PendingIntent ContentIntent { get; private set; }

        public class Builder
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }

            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            /// <summary>
            /// The icon is dropped here; Android refuses to post a notification without a valid
            /// small icon.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Notification Build() => notification;
        }
    }

    // The phone keeps what the app posted, newest last.
    public class NotificationManager
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        public static List<Notification> Posted { get; } = new List<Notification>();

        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;

        /// <summary>
        /// The id is ignored and every call adds a new entry; Android replaces a shown notification
        /// that has the same id.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            if (!channels.ContainsKey(notification.ChannelId))
                return; // Android drops a notification whose channel was never created
            Posted.Add(notification);
            Console.WriteLine("notification: " + notification.Title + ": " + notification.Text);
        }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Drawable
        {
            // android.R.drawable.ic_dialog_info
            public const int IcDialogInfo = 17301659;
        }
    }
}
