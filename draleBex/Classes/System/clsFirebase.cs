/*
 * Receives Firebase events through two Android services. When the instance-ID token is refreshed,
 * MyFirebaseIIDService reads the new token and keeps it in the shared static
 * clsSystem.DeviceToken. When a message arrives, FCMMessagingService reads "title" and "body" from
 * its data payload and posts a local notification that opens viewSplash when tapped.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Firebase.Iid;
using Firebase.Messaging;

namespace draleBex.Classes.System
{
    /// <summary>
    /// The IntentFilter subscribes this service to token refresh events, and the Service attribute
    /// adds it to the generated Android manifest.
    /// </summary>
    [Service()]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
        public override void OnTokenRefresh()
        {
            string refreshedToken = FirebaseInstanceId.Instance.Token;

            SendRegistrationToServer(refreshedToken);
        }
        void SendRegistrationToServer(string token)
        {
            // Only stores the token in shared state; nothing is sent over the network here.
            clsSystem.DeviceToken = token;
        }
    }

    [Service()]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    class FCMMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);
            // A data payload without "title" or "body" is shown without that text.
            string title, body;
            message.Data.TryGetValue("title", out title);
            message.Data.TryGetValue("body", out body);
            SendNotificatios(body, title);
        }

        public void SendNotificatios(String body, String Header)
        {
            var intent = new Intent(this, typeof(viewSplash));
            // ClearTop closes any activities that sit above an existing viewSplash in the task.
            intent.AddFlags(ActivityFlags.ClearTop);

            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            // The notification goes to the channel id defined on viewSplash; on Android 8 and
            // later, a channel with this id has to be registered for the notification to appear.
            var builder = new NotificationCompat.Builder(this, viewSplash.CHANNEL_ID)
                .SetContentTitle(Header)
                .SetContentText(body)
                .SetSmallIcon(Resource.Drawable.priralia_logo_500x500_round)
                .SetContentIntent(pendingIntent);


            Notification notification = builder.Build();


            NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;
            // Every notification uses id 0, so a new message replaces the one still shown instead
            // of adding another.
            notificationManager.Notify(0, notification);
            return;
        }
    }
}
