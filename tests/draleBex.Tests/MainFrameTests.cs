using System.Globalization;
using System.IO;
using Android.Views;
using AndroidStandIn;
using x_coreOTOTOiOS;
using Xunit;

namespace draleBex.Tests
{
    public class MainFrameTests
    {
        [Fact]
        public void HomeShowsTheSummaryAndHoldingSosSendsTheLastKnownLocation()
        {
            using (var device = OnDevice.SignedIn())
            {
                // Waiting for the SOS button first means the home fragment is drawn before its
                // summary values are read.
                var screen = device.WaitFor("frgHome_BtnSos");
                Assert.Contains("frgHome_DistanceValue \"611\"", screen);
                Assert.Contains("frgHome_distanceUnits \"km\"", screen);
                Assert.Contains("frgHome_DisciplineGaugeValue \"68\"", screen);
                // The gauge sweeps its score's share of the full 233-degree range.
                float sweep = 0;
                // The gauge's arc is read only after this wait, and on the main thread; for a
                // score of 68 the expected sweep is 0.68 × LONG_RANGE, compared to 2 decimal
                // places.
                device.Do("wait 1000");
                MainThread.Invoke(() => sweep = device.Phone.Foreground.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DisciplineGauge).getArcAngle());
                Assert.Equal(68 / 100f * ctrlScoreGauge.LONG_RANGE, sweep, 2);

                // The server is shared by the whole run, so later checks compare against this
                // count rather than an absolute number.
                var sent = device.Server.Received.Sos.Count;
                // No last known location yet.
                device.Do("hold frgHome_BtnSos 2000");
                device.WaitForDialog("The SOS could not be sent.");
                Assert.Equal(sent, device.Server.Received.Sos.Count);

                // With a location set, a 400 ms hold still sends nothing, so a short press does
                // not trigger the SOS.
                device.Do("location 32.08 34.78", "hold frgHome_BtnSos 400", "wait 1000");
                Assert.Equal(sent, device.Server.Received.Sos.Count);
                // A touch that a parent takes over is cancelled: no alert either.
                MainThread.Invoke(() =>
                {
                    // Dispatching Down and then Cancel straight to the button stands in for a
                    // parent intercepting the gesture; the wait after it checks that no delayed
                    // send follows.
                    var button = device.Phone.Foreground.FindViewById(Resource.Id.frgHome_BtnSos);
                    button.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
                    button.DispatchTouchEvent(new MotionEvent(MotionEventActions.Cancel));
                });
                device.Do("wait 1300");
                Assert.Equal(sent, device.Server.Received.Sos.Count);
                device.Do("hold frgHome_BtnSos 2000");
                device.WaitForDialog("SOS sent. Help is on the way.");
                Assert.Equal(sent + 1, device.Server.Received.Sos.Count);
                // The SOS carries the coordinates given by the earlier "location" command.
                var sos = device.Server.Received.Sos[sent];
                Assert.Equal(32.08, sos.Lat);
                Assert.Equal(34.78, sos.Lng);

                // The service out of reach: the SOS is reported as not sent.
                System.Environment.SetEnvironmentVariable("DRALEBEX_SERVER", "http://127.0.0.1:1/");
                // Pointing DRALEBEX_SERVER at an unreachable address makes the send fail; the
                // finally block restores the shared server's address so later tests reach it
                // again.
                try
                {
                    device.Do("hold frgHome_BtnSos 2000");
                    device.WaitForDialog("The SOS could not be sent.");
                }
                finally { System.Environment.SetEnvironmentVariable("DRALEBEX_SERVER", TestServer.Instance.BaseAddress); }
            }
        }

        /// <summary>Scores come with a dot whatever the phone's locale; a missing one draws its gauge at 0.</summary>
        [Fact]
        public void HomeDrawsDotDecimalScoresUnderACommaLocaleAndAMissingScoreAt0()
        {
            // The default culture is saved first so that it is restored even if a wait below times
            // out.
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            using (var device = OnDevice.SignedIn())
            {
                device.WaitFor("frgHome_BtnSos");
                try
                {
                    // Under de-DE the comma is the decimal separator, so a culture-dependent parse
                    // of "87.6" would go wrong; the locale is switched only around this summary
                    // update.
                    CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                    // Setting SummaryInfo directly makes the home screen redraw. Seeing "86.5" on
                    // screen confirms that the new summary was applied, and the null
                    // DisciplineScore covers the missing-score case.
                    clsSystem.SummaryInfo = new PriraliaSummaryInfo() { DrivingScore = "87.6", DisciplineScore = null, ProductivityScore = "86.5" };
                    device.WaitFor("frgHome_ProductivityGaugeValue \"86.5\"");
                    device.Do("wait 1500");
                }
                finally
                {
                    CultureInfo.DefaultThreadCurrentCulture = culture;
                }
                float driving = -1, discipline = -1, productivity = -1;
                MainThread.Invoke(() =>
                {
                    driving = device.Phone.Foreground.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DrivingGauge).getArcAngle();
                    discipline = device.Phone.Foreground.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DisciplineGauge).getArcAngle();
                    productivity = device.Phone.Foreground.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_ProductivityGauge).getArcAngle();
                });
                // The test expects 87.6 to draw as 88 and 86.5 as 86, each as a share of
                // LONG_RANGE.
                Assert.Equal(88 / 100f * ctrlScoreGauge.LONG_RANGE, driving, 2);
                Assert.Equal(0, discipline, 2);
                Assert.Equal(86 / 100f * ctrlScoreGauge.LONG_RANGE, productivity, 2);
            }
        }

        [Fact]
        public void ImmobilizesAndMobilizesAfterConfirmationFollowingTheLiveState()
        {
            using (var device = OnDevice.SignedIn())
            {
                device.Do("tap layout_nav_immobilize");
                // Van 12 has no immobilizer.
                var screen = device.WaitFor("frgImmobilize_unitName \"Van 12\"");
                // The demo user's first unit, Van 12, shows the gray image and a disabled
                // Immobilize button.
                Assert.Contains("image=Imobilzed_gray", screen);
                Assert.Contains("frgImmobilize_btnImmobilized \"Immobilize\" disabled", screen);

                device.Do("tap searchView");
                device.WaitFor("\"Van 7\"");
                device.Do("tap \"Van 7\"");
                device.WaitFor("#txt_fleet_title \"Van 7\"");
                device.Do("tap layout_nav_immobilize");
                // The trailing newline matches only when nothing, such as " disabled", follows the
                // label, so this waits for the button to become enabled.
                device.WaitFor("frgImmobilize_btnImmobilized \"Immobilize\"\n");
                device.Do("tap frgImmobilize_btnImmobilized");
                device.WaitFor("\"Are you sure you want to immobilize this vehicle?\" [No] [Yes]");
                device.Do("dialog Yes");
                device.WaitForDialog("The request was accepted.");
                // Once the request is accepted, the opposite button shows but stays disabled until
                // the live state catches up.
                Assert.Contains("frgImmobilize_btnMobilized \"Mobilize\" disabled", device.Phone.Screen());
                // The sand clock fetches the live state at once: first the pending request, then the unit's new state.
                device.Do("wait 500", "tap btnSmallSandClock");
                device.WaitFor("image=immobilized");
                // The second fetch brings the unit's new state, which enables Mobilize.
                device.Do("tap btnSmallSandClock");
                Assert.Contains("image=immobilized", device.WaitFor("frgImmobilize_btnMobilized \"Mobilize\"\n"));

                device.Do("tap frgImmobilize_btnMobilized");
                device.WaitFor("\"Are you sure you want to mobilize this vehicle?\" [No] [Yes]");
                // After "No" and a refresh the unit is still immobilized, so declining sends no
                // request.
                device.Do("dialog No", "wait 500", "tap btnSmallSandClock", "wait 1000");
                Assert.Contains("image=immobilized", device.Phone.Screen());
                device.Do("tap frgImmobilize_btnMobilized", "dialog Yes");
                device.WaitFor("frgImmobilize_btnMobilized \"Mobilize\" disabled");
                device.Do("wait 500", "tap btnSmallSandClock");
                device.WaitFor("image=mobilized");
                device.Do("tap btnSmallSandClock");
                device.WaitFor("frgImmobilize_btnMobilized \"Mobilize\"\n");

                // Leaving the screen while the request is out: no message and no crash.
                device.Do("tap frgImmobilize_btnImmobilized");
                device.WaitFor("\"Are you sure you want to immobilize this vehicle?\" [No] [Yes]");
                MainThread.Invoke(() =>
                {
                    Android.App.Dialog dialog;
                    // Dialogs is shared with the device, hence the lock; its last entry is the
                    // confirmation just shown.
                    lock (AndroidStandIn.Device.Dialogs) dialog = AndroidStandIn.Device.Dialogs[AndroidStandIn.Device.Dialogs.Count - 1];
                    dialog.Press("Yes");
                    // Pressing Yes and finishing the activity in one main-thread call makes the
                    // request's reply arrive after the screen is gone.
                    device.Phone.Foreground.Finish();
                });
                device.Do("wait 1000");
                Assert.Null(device.Phone.Crash);
                Assert.False(File.Exists(Path.Combine(clsApplication.AppContext.GetFolderPath(), "crash.log")));
            }
        }

        [Fact]
        public void LogsOutAndExitsOnlyAfterYes()
        {
            string folder;
            using (var device = OnDevice.SignedIn())
            {
                device.Do("tap btnOnScreenHamburger", "tap btn_logout");
                device.WaitFor("\"Are you sure you want to log out?\" [No] [Yes]");
                device.Do("dialog No");
                Assert.Contains("activity: viewMainFrame", device.Phone.Screen());
                device.Do("tap btnOnScreenHamburger", "tap btn_logout", "dialog Yes");
                // After logging out, the sign-in screen keeps the user name, and the stored host
                // is cleared.
                Assert.Contains("viewLogin_editTextUsername \"demo\"", device.WaitFor("activity: viewLogin"));
                Assert.Equal(string.Empty, clsSystem.State.Host);
                // The folder is kept so the next OnDevice restarts the same installation with its
                // stored data.
                folder = device.DataFolder;
            }

            // The log out lasts: the next start shows the sign-in screen and sends no sign-in request.
            var requests = new StringWriter();
            // The log writer is synchronized because the server may write to it from other
            // threads; setting Log to null below stops the capture.
            TestServer.Instance.Log = TextWriter.Synchronized(requests);
            using (var device = new OnDevice(folder))
            {
                device.WaitFor("activity: viewLogin");
                device.Do("wait 500");
                device.Server.Log = null;
                Assert.DoesNotContain("The user name or password is incorrect", device.Phone.Screen());
                // No Mobile/Login request proves that the restart did not sign in with stored
                // credentials.
                Assert.DoesNotContain("Mobile/Login", requests.ToString());

                device.SignIn();
                // A log out that keeps the password leaves it in secure storage.
                MainThread.Invoke(() => clsSystem.Logout(null, false));
                device.Do("wait 500");
                // The secure store is read directly; .Result blocks until its asynchronous read
                // completes.
                Assert.Equal("demo1234", Xamarin.Essentials.SecureStorage.GetAsync(clsSystem.SECURE_PASS_KEY).Result);
                device.Do("back");
                device.WaitFor("\"Are you sure you want to exit the application?\" [No] [Yes]");
                device.Do("dialog No");
                Assert.Contains("activity: viewMainFrame", device.Phone.Screen());
                // "back" on the main frame asks before exiting; "Yes" leaves no activity in the
                // foreground.
                device.Do("back", "dialog Yes");
                device.WaitFor("activity: none (home screen)");
            }
        }
    }
}
