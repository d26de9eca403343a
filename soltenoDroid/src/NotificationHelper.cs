/*
 * Builds the tap intent to MainActivity carrying the notification type, makes sure the channel
 * exists and posts the notification under a fresh id.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace solteno.Droid
{
    /// <summary>
    /// Posts a notification whose tap opens the app on the page of its type (the return page of App).
    /// </summary>
    public class NotificationHelper : INotification
    {
        const string channelId = "solteno_notifications";
        /// <summary>
        /// Counts up per process: the first notification uses 0 as both request code and id, the
        /// next 1, so each pending intent keeps its own type extra and a new notification does not
        /// replace an old one.
        /// </summary>
        static int notificationId = 0;

        public void CreateNotification(string TypeOfNoti, string title, string message)
        {
            Context context = Application.Context;
            var intent = new Intent(context, typeof(MainActivity)).AddFlags(ActivityFlags.ClearTop).PutExtra(MainActivity.ExtraRetPage, TypeOfNoti);
            var pendingIntent = PendingIntent.GetActivity(context, notificationId, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
            var manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            // Channels exist from API 26; creating the same channel id again changes nothing.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                manager.CreateNotificationChannel(new NotificationChannel(channelId, "School notifications", NotificationImportance.Default));
            }
            var notification = new Notification.Builder(context, channelId)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetSmallIcon(Android.Resource.Drawable.IcDialogInfo)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent)
                .Build();
            manager.Notify(notificationId++, notification);
        }
    }
}
