using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace draleBex.Tests
{
    public class EventsTests
    {
        static string topRow(string screen)
        {
            var row = Regex.Match(screen, "image=ALERT_(red|yellow)\\s+TextView #cellAlertLayout_title \"([^\"]+)\"\\s+TextView #cellAlertLayout_info \"([^\"]+)\"");
            return row.Groups[2] + " " + row.Groups[3];
        }

        [Fact]
        public void EventsTabListsTheUnitsAlertsNewestFirstAndFollowsTheLiveRefresh()
        {
            using (var device = OnDevice.SignedIn())
            {
                // Van 12's two alerts from the server: the newer one above, each with its severity's icon. They are
                // the oldest, at the end of the list, below the alerts that earlier fetches of the moving unit raised.
                device.Do("tap layout_nav_alets");
                device.WaitFor("#cellAlertLayout_title");
                device.Do("scroll frgAssetEvents_recyclerView 999");
                string screen = device.WaitFor("Deceleration 0.52 g");
                Assert.Contains("frgAssetEvents_text \"Van 12\"", screen);
                var speeding = Regex.Match(screen, "image=ALERT_red\\s+TextView #cellAlertLayout_title \"Speeding\"\\s+TextView #cellAlertLayout_info \"92 km/h in a 70 km/h zone\"\\s+TextView #cellAlertLayout_address \"Ring Road, Northport\"");
                var braking = Regex.Match(screen, "image=ALERT_yellow\\s+TextView #cellAlertLayout_title \"Harsh braking\"\\s+TextView #cellAlertLayout_info \"Deceleration 0.52 g\"");
                Assert.True(speeding.Success && braking.Success && speeding.Index < braking.Index, screen);

                // The moving unit raises a new alert as it is fetched; the refresh that brings it puts it on top.
                int before = clsSystem.AlertsLog.Count;
                var watch = Stopwatch.StartNew();
                while (clsSystem.AlertsLog.Count == before && watch.ElapsedMilliseconds < 15000)
                    device.Do("tap btnSmallSandClock", "wait 1000");
                Assert.True(clsSystem.AlertsLog.Count > before);
                var newest = clsSystem.AlertsLog[clsSystem.AlertsLog.Count - 1];
                string newestRow = newest.Name + " " + newest.AlertInfo;
                screen = device.WaitFor(shown => topRow(shown) == newestRow, "the newest alert on top", 5000);
                Assert.Matches("^(Speeding|Harsh acceleration) \\d+ km/h$", topRow(screen));
                Assert.Equal(newestRow, topRow(screen));

                // A unit without alerts shows the single no-data row.
                device.Do("tap searchView");
                device.WaitFor("activity: viewSearch");
                device.Do("type editTextQuery Truck 9", "wait 500", "tap cellUnitSearch_Header");
                device.WaitFor("txt_fleet_title \"Truck 9\"");
                device.Do("tap layout_nav_alets");
                screen = device.WaitFor("frgAssetEvents_text \"Truck 9\"");
                Assert.Contains("txt_liveNoData_label \"No events\"", screen);
                Assert.DoesNotContain("#cellAlertLayout_title", screen);
            }
        }
    }
}
