// Stand-in for Firebase.Messaging (Google's push service is a host): the members the head calls. The phone stand-in
// (stubs/Device) plays the push service: it hands the app's service a token and the messages that arrive.
using System.Collections.Generic;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token)
        {
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    public class RemoteMessage
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }
        public IDictionary<string, string> Data { get; }
    }
}
