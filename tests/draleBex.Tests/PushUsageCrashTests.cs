using System;
using System.IO;
using System.Linq;
using AndroidStandIn;
using Xunit;

namespace draleBex.Tests
{
    /// <summary>Issue 17: push notifications, usage recording (customer success) and the crash log, on the device.</summary>
    public class PushUsageCrashTests
    {
        [Fact]
        public void APushShowsAsANotificationThatOpensTheSplash()
        {
            using (var device = new OnDevice())
            {
                device.WaitFor("activity: viewPermissions");
                // The "push" command splits its text at the bar into title and body; it works even
                // on the permissions screen, before sign-in.
                device.Do("push Van 12 left the depot|Driven by Dana");
                Assert.Contains("notification: \"Van 12 left the depot\" \"Driven by Dana\"", device.Phone.Screen());

                bool splashOpened = false;
                // The handler is attached to a static event, so it is removed in finally to keep
                // it from reaching later tests.
                Action<Android.App.Activity, LifecycleState> opened = (a, s) => splashOpened |= a is viewSplash && s == LifecycleState.Created;
                ActivityManager.LifecycleChanged += opened;
                try { device.Do("tap \"Van 12 left the depot\"", "wait 100"); }
                finally { ActivityManager.LifecycleChanged -= opened; }
                Assert.True(splashOpened);

                // A message with a body only is shown as well.
                var service = (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(typeof(viewSplash).Assembly.GetType("draleBex.Classes.System.FCMMessagingService"), true);
                service.OnMessageReceived(new Firebase.Messaging.RemoteMessage(new System.Collections.Generic.Dictionary<string, string> { { "body", "Van 7 arrived" } }));
                Assert.Contains("notification: \"\" \"Van 7 arrived\"", device.Phone.Screen());
            }
        }

        [Fact]
        public void TheUsageSessionIsPostedAtTheNextSignIn()
        {
            string folder;
            using (var device = OnDevice.SignedIn())
            {
                folder = device.DataFolder;
                // These steps produce the screen and action names asserted after the restart.
                device.Do("tap layout_nav_trips", "wait 1500", "scroll fragLiveMap_liveRecView 5", "tap layout_nav_alets", "wait 500", "tap searchView");
                device.WaitFor("activity: viewSearch");
                // Leaving the search backs the session up in the settings store.
                device.Do("tap btnFilters", "tap btnCheckOffUnits", "tap btnApply", "wait 500", "back");
                device.WaitFor("activity: viewMainFrame");
            }

            // The count is taken before the restart because the server is shared; Single then
            // requires exactly one new post.
            int before = TestServer.Instance.Received.CustomerSuccess.Count;
            using (var device = new OnDevice(folder))
            {
                device.WaitFor("activity: viewMainFrame");
                var posted = device.Server.Received.CustomerSuccess.Skip(before).Single();
                Assert.Equal("PRIRALIA", posted.Context);
                foreach (var screen in new[] { "Analytics", "Live", "Events", "Search" })
                    Assert.Contains("\"ScreenName\":\"" + screen + "\"", posted.CustomerSuccessJson);
                Assert.Contains("\"ActionName\":\"Filtered List\"", posted.CustomerSuccessJson);
                Assert.Contains("\"ActionName\":\"Did Reveal Trips List\"", posted.CustomerSuccessJson);
            }
        }

        [Fact]
        public void AnExceptionInAUiCallbackIsWrittenToTheCrashLog()
        {
            string folder;
            using (var device = new OnDevice().ToSignIn())
                folder = device.DataFolder;

            // Started again with storage allowed, the app sets up its crash logger.
            using (var device = new OnDevice(folder))
            {
                device.WaitFor("activity: viewLogin");
                // Post queues the throwing lambda on the main thread, and the short wait lets it
                // run.
                MainThread.Post(() => { throw new InvalidOperationException("a fault in a UI callback"); });
                device.Phone.Wait(100);

                // Written down, the exception still ends the app, as nobody handles it.
                Assert.True(device.Phone.Ended);
                string log = File.ReadAllText(Path.Combine(clsApplication.AppContext.GetFolderPath(), "crash.log"));
                Assert.Contains("a fault in a UI callback", log);
                // The log holds this class's name, so the trace of the lambda defined here is
                // written down.
                Assert.Contains(nameof(PushUsageCrashTests), log);
            }
        }
    }
}
