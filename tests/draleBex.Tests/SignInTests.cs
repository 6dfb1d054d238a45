/*
 * Runs the app end to end through OnDevice. Its Do method takes text commands, and WaitFor returns
 * the screen as text once the given text or condition appears. The tests cover the first-run
 * permission explanation, the no-network dialog, the sign-in form's checks, a forced upgrade, and
 * per-client services. The forced-upgrade test points the app at a second server and puts the
 * shared address back in finally.
 */
using System;
using System.IO;
using System.Linq;
using Server;
using Xunit;
using x_commonOTOTOiOS;

namespace draleBex.Tests
{
    public class SignInTests
    {
        [Fact]
        public void SignsInAndOpensTheHomeTab()
        {
            // SignedIn gives a device already past sign-in. The distance value is expected on the
            // Home tab once its SOS button shows.
            using (var device = OnDevice.SignedIn())
                Assert.Contains("frgHome_DistanceValue", device.WaitFor("frgHome_BtnSos"));
        }

        [Fact]
        public void FirstRunExplainsThePermissionsAndARefusalGoesBackToTheExplanation()
        {
            using (var device = new OnDevice())
            {
                device.WaitFor("activity: viewPermissions");
                device.Do("tap \"Got it\"");
                // Denying the system permission prompt returns to the explanation activity instead
                // of going on.
                device.WaitFor("[Deny]");
                device.Do("dialog Deny");
                device.WaitFor("activity: viewPermissions");
                // Location allowed but storage refused goes back to the explanation as well.
                AndroidStandIn.Device.GrantedPermissions.Add(Android.Manifest.Permission.AccessCoarseLocation);
                AndroidStandIn.Device.GrantedPermissions.Add(Android.Manifest.Permission.AccessFineLocation);
                device.Do("tap \"Got it\"");
                device.WaitFor("[Deny]");
                device.Do("dialog Deny");
                device.WaitFor("activity: viewPermissions");
                // The store and the screen size are checked only after ToSignIn has reached the
                // sign-in screen.
                device.ToSignIn();

                // Storage allowed, the app set up its store in the device's storage and measured the screen once.
                Assert.True(File.Exists(clsSystem.DBManager.DbPath));
                // The database file is expected under this device's DataFolder.
                Assert.StartsWith(device.DataFolder, clsSystem.DBManager.DbPath);
                Assert.True(clsSystem.State.IsInitialized);
                // The screen width is saved once as a key-value pair, and the layout grid takes
                // the 1920 px height.
                Assert.Equal("1080", clsSystem.DBManager.getKVPropertyDictionary()["ScreenWidth"]);
                Assert.Equal(1920, clsSystem.LayoutGrid.Height);
            }
        }

        [Fact]
        public void NoNetworkAtStartAsksToQuitOrOpenTheNetworkSettings()
        {
            using (var device = new OnDevice())
            {
                device.WaitFor("activity: viewPermissions");
                // Cutting the network before accepting the permissions makes the start-up check
                // fail right after the prompt is allowed.
                device.Do("network none", "tap \"Got it\"", "dialog Allow");
                string screen = device.WaitFor("[Network Settings]");
                Assert.Contains("please make sure you are connected to the internet", screen);
                Assert.Contains("[Quit]", screen);
                // Network Settings opens the system screen. Coming back with wifi restored lands
                // on sign-in, and the Quit dialog is gone.
                device.Do("dialog Network Settings");
                device.WaitFor("system screen");
                device.Do("network wifi", "back");
                Assert.DoesNotContain("[Quit]", device.WaitFor("activity: viewLogin"));
            }
        }

        [Fact]
        public void SignInMarksAnEmptyFieldRefusesAWrongPasswordAndSignsInAutomaticallyOnTheNextStart()
        {
            string folder;
            using (var device = new OnDevice().ToSignIn())
            {
                // With only the username typed, the password field is marked invalid and the
                // username field is not. A fixed 200 ms wait is used because the login activity
                // itself stays the same.
                device.Do("type viewLogin_editTextUsername demo", "tap viewLogin_btnLogin", "wait 200");
                string screen = device.Phone.Screen();
                Assert.Contains("#viewLogin_editTextPasswordInvalid", screen);
                Assert.DoesNotContain("#viewLogin_editTextUsernameInvalid", screen);

                device.Do("type viewLogin_editTextPassword wrong", "tap viewLogin_btnLogin");
                device.WaitForDialog("The user name or password is incorrect");
                // The brief message closes by itself.
                screen = device.WaitFor(s => !s.Contains("The user name or password is incorrect"), "the message closed", 3000);
                Assert.Contains("activity: viewLogin", screen);

                device.SignIn("demo", "demo1234");
                // The data folder is kept so the next OnDevice starts on the same storage.
                folder = device.DataFolder;
            }

            // Starting again on that folder signs in with the saved credentials and opens the main
            // frame, where Van 12 is listed.
            using (var device = new OnDevice(folder))
                Assert.Contains("\"Van 12\"", device.WaitFor("activity: viewMainFrame"));
        }

        [Fact]
        public void ARefusedVersionOpensTheForceUpgradeScreenWithTheServiceMessage()
        {
            var data = ServerData.Load(Path.Combine(AppContext.BaseDirectory, "data.json"));
            // A minimum version of 99.0 is above the app's own, so the server refuses it at
            // sign-in.
            data.MinAppVersion = "99.0";
            using (var refusing = new StandInServer(data).Start())
            using (var device = new OnDevice().ToSignIn())
            {
                // The address is switched only after both using blocks have started, and it is
                // restored in finally because later tests read the same variable.
                Environment.SetEnvironmentVariable("DRALEBEX_SERVER", refusing.BaseAddress);
                try
                {
                    device.Do("type viewLogin_editTextUsername demo", "type viewLogin_editTextPassword demo1234", "tap viewLogin_btnLogin");
                    string screen = device.WaitFor("activity: viewForceUpgrade");
                    Assert.Contains("\"This version of the app is no longer supported. Please update it to continue.\"", screen);
                }
                finally { Environment.SetEnvironmentVariable("DRALEBEX_SERVER", TestServer.Instance.BaseAddress); }
            }
        }

        [Fact]
        public void ClientsWithAPrefixUseTheirOwnServiceAndARefreshedTokenIsSentAtTheNextSignIn()
        {
            using (var device = new OnDevice().ToSignIn())
            {
                // A new unique push token is set before any sign-in, so the test can check that
                // this exact token is the one sent.
                AndroidStandIn.Device.PushToken = "refreshed-" + Guid.NewGuid().ToString("N");
                Assert.NotNull(Firebase.Iid.FirebaseInstanceId.Instance);
                device.Phone.Wait(100);

                // Each entry holds a username, a password and the service name the server must
                // record for that login.
                foreach (var client in new[] { new[] { "elsania:driver", "elsania1234", "ClientOnePRIRALIA" }, new[] { "priletia:driver", "priletia1234", "ClientTwoPRIRALIA" } })
                {
                    clsSystem.State.Username = client[0];
                    clsSystem.Password = client[1];
                    // The Fact is synchronous, so the async calls are completed with
                    // GetAwaiter().GetResult().
                    transferLogin login = webAPIManager.AttemptLogin().GetAwaiter().GetResult();
                    Assert.Equal(200, (int)login.ResultCode);
                    // The rest of the session goes to the same service.
                    Assert.True(webAPIManager.GetStructure().GetAwaiter().GetResult());

                    // Received.Logins is the server's log of sign-ins, and its last entry is the
                    // one just made.
                    var sent = device.Server.Received.Logins.Last();
                    Assert.Equal(client[2], sent.Service);
                    Assert.Equal(AndroidStandIn.Device.PushToken, sent.DeviceToken);
                }
            }
        }
    }
}
