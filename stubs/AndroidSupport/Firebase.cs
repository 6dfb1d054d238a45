// Stand-in for Firebase Cloud Messaging and Instance ID (Firebase.Iid: FirebaseInstanceId, FirebaseInstanceIdService;
// Firebase.Messaging: FirebaseMessaging, FirebaseMessagingService, RemoteMessage). The push token is the device's;
// the device's `push` command delivers data messages to the app's messaging service (DeliverPush).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        static readonly FirebaseInstanceId _instance = new FirebaseInstanceId();
        static readonly object _lock = new object();

        FirebaseInstanceId() { }

        /// <summary>The instance; the app's FirebaseInstanceIdService hears of a token it has not been told of yet (new install or new token).</summary>
        public static FirebaseInstanceId Instance
        {
            get
            {
                CheckTokenRefresh();
                return _instance;
            }
        }

        /// <summary>The device's push token.</summary>
        public string Token { get { return AndroidStandIn.Device.PushToken; } }

        static void CheckTokenRefresh()
        {
            lock (_lock)
            {
                var file = Path.Combine(AndroidStandIn.Device.DataFolder, "firebase-iid-token.txt");
                var token = AndroidStandIn.Device.PushToken;
                if (File.Exists(file) && File.ReadAllText(file) == token) return;
                File.WriteAllText(file, token);
            }
            var type = AndroidStandIn.FirebaseServices.Find(typeof(FirebaseInstanceIdService), "com.google.firebase.INSTANCE_ID_EVENT");
            if (type == null) return;
            AndroidStandIn.MainThread.Post(() => AndroidStandIn.FirebaseServices.Run(type, s => ((FirebaseInstanceIdService)s).OnTokenRefresh()));
        }
    }

    public class FirebaseInstanceIdService : Android.App.Service
    {
        public FirebaseInstanceIdService() { }

        /// <summary>Called when the push token is new or has changed.</summary>
        public virtual void OnTokenRefresh() { }
    }
}

namespace Firebase.Messaging
{
    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        static readonly Regex TopicName = new Regex("^[a-zA-Z0-9-_.~%]{1,900}$");
        static readonly object _lock = new object();

        FirebaseMessaging() { }

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        /// <summary>Subscribes this device to a topic (kept in the device data folder); a name outside [a-zA-Z0-9-_.~%] is refused, as by Firebase.</summary>
        public void SubscribeToTopic(string topic)
        {
            if (topic != null && topic.StartsWith("/topics/")) topic = topic.Substring(8);
            if (topic == null || !TopicName.IsMatch(topic))
                throw new ArgumentException("Invalid topic name: " + topic + " does not match the allowed format [a-zA-Z0-9-_.~%]{1,900}");
            lock (_lock)
            {
                var file = Path.Combine(AndroidStandIn.Device.DataFolder, "firebase-topics.txt");
                var topics = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
                if (!topics.Contains(topic)) { topics.Add(topic); File.WriteAllLines(file, topics); }
            }
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }

        /// <summary>The data payload.</summary>
        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessagingService : Android.App.Service
    {
        public FirebaseMessagingService() { }

        public virtual void OnMessageReceived(RemoteMessage message) { }

        /// <summary>Device entry (not an Android API; the device's `push TITLE|BODY` command): a data message {title, body}
        /// arrives. As Firebase does, the app's [Service] with the MESSAGING_EVENT filter is created and gets it on a worker
        /// thread; the call returns once it has been handled. An exception there ends the app, as on a phone.</summary>
        public static void DeliverPush(string title, string body)
        {
            var type = AndroidStandIn.FirebaseServices.Find(typeof(FirebaseMessagingService), "com.google.firebase.MESSAGING_EVENT");
            if (type == null) throw new InvalidOperationException("the app has no messaging service");
            var data = new Dictionary<string, string> { { "title", title }, { "body", body } };
            var worker = new System.Threading.Thread(() =>
            {
                try
                {
                    AndroidStandIn.FirebaseServices.Run(type, s => ((FirebaseMessagingService)s).OnMessageReceived(new RemoteMessage(data)));
                }
                catch (Exception e)
                {
                    var info = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e);
                    AndroidStandIn.MainThread.Post(() => info.Throw());
                }
            }) { IsBackground = true, Name = "Firebase-Messaging" };
            worker.Start();
            worker.Join(10000);
        }
    }
}

namespace AndroidStandIn
{
    /// <summary>Finds the app's Firebase services by their [Service] + [IntentFilter] and runs one the way the system starts a service.</summary>
    internal static class FirebaseServices
    {
        public static Type Find(Type baseType, string action)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic) continue;
                Type[] types;
                try { types = assembly.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (t.IsAbstract || !baseType.IsAssignableFrom(t) || t == baseType) continue;
                    if (!t.IsDefined(typeof(Android.App.ServiceAttribute), false)) continue;
                    if (t.GetCustomAttributes(typeof(Android.App.IntentFilterAttribute), false).Cast<Android.App.IntentFilterAttribute>().Any(f => f.Actions != null && f.Actions.Contains(action)))
                        return t;
                }
            }
            return null;
        }

        public static void Run(Type type, Action<Android.App.Service> call)
        {
            var service = (Android.App.Service)Activator.CreateInstance(type, true);
            service.OnCreate();
            try { call(service); }
            finally { service.OnDestroy(); }
        }
    }
}
