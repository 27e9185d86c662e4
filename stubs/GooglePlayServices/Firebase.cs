// Stand-in for Firebase Cloud Messaging on the phone: Firebase.Iid (the instance token and the
// service told when it changes) and Firebase.Messaging (topics and the service that receives messages).
using System.Collections.Generic;
using Android.App;

namespace Firebase.Iid
{
    public class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>Host state: the token Firebase issued this install (null until it issues one).</summary>
        public string Token { get; set; }
    }

    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        /// <summary>The topics this install is subscribed to, in the order first joined.</summary>
        public List<string> Topics { get; } = new List<string>();

        public void SubscribeToTopic(string topic)
        {
            if (!Topics.Contains(topic))
            {
                Topics.Add(topic);
            }
        }
    }

    public class RemoteMessage
    {
        public RemoteMessage(IDictionary<string, string> data)
        {
            Data = new Dictionary<string, string>(data);
        }

        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }
}
