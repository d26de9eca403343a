using Android.App;
using Firebase.Messaging;
using solteno.Model;

namespace solteno.Droid
{
    /// <summary>
    /// Receives the push service's token (sent to the school's service at login) and its messages (shown as notifications).
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnNewToken(string token)
        {
            clsGlobal.gFirebaseInstanceToken = token;
        }

        public override void OnMessageReceived(RemoteMessage message)
        {
            message.Data.TryGetValue("type", out string pType);
            message.Data.TryGetValue("title", out string pTitle);
            message.Data.TryGetValue("message", out string pMessage);
            INotification notification = new NotificationHelper();
            notification.CreateNotification(pType ?? "", pTitle ?? "", pMessage ?? "");
        }
    }
}
