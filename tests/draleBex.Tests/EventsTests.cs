using System.Text.RegularExpressions;
using Server;
using Xunit;

namespace draleBex.Tests
{
    public class EventsTests
    {
        static int rows(string screen)
        {
            return Regex.Matches(screen, "#cellAlertLayout_title").Count;
        }

        [Fact]
        public void EventsTabListsTheUnitsAlertsNewestFirstAndFollowsTheLiveRefresh()
        {
            using (var device = OnDevice.SignedIn())
            {
                // Van 12's two alerts from the server: the newer one on top, each with its severity's icon.
                device.Do("tap layout_nav_alets");
                string screen = device.WaitFor("#cellAlertLayout_title");
                Assert.Contains("frgAssetEvents_text \"Van 12\"", screen);
                var speeding = Regex.Match(screen, "image=ALERT_red\\s+TextView #cellAlertLayout_title \"Speeding\"\\s+TextView #cellAlertLayout_info \"92 km/h in a 70 km/h zone\"\\s+TextView #cellAlertLayout_address \"Ring Road, Northport\"");
                var braking = Regex.Match(screen, "image=ALERT_yellow\\s+TextView #cellAlertLayout_title \"Harsh braking\"\\s+TextView #cellAlertLayout_info \"Deceleration 0.52 g\"");
                Assert.True(speeding.Success && braking.Success && speeding.Index < braking.Index, screen);

                // The moving unit raises a new alert within ALERT_EVERY fetches; a refresh puts it on top.
                int before = rows(screen);
                for (int i = 0; i < StandInServer.ALERT_EVERY && rows(screen) == before; i++)
                {
                    device.Do("tap btnSmallSandClock", "wait 1000");
                    screen = device.Phone.Screen();
                }
                Assert.Equal(before + 1, rows(screen));
                Assert.Matches("#cellAlertLayout_icon image=ALERT_(red|yellow)\\s+TextView #cellAlertLayout_title \"[^\"]+\"\\s+TextView #cellAlertLayout_info \"\\d+ km/h\"", screen.Substring(0, screen.IndexOf("92 km/h in a 70 km/h zone")));

                // A unit without alerts shows the single no-data row.
                device.Do("tap searchView");
                device.WaitFor("activity: viewSearch");
                device.Do("type editTextQuery Truck 9", "wait 500", "tap cellUnitSearch_Header");
                device.WaitFor("txt_fleet_title \"Truck 9\"");
                device.Do("tap layout_nav_alets");
                screen = device.WaitFor("frgAssetEvents_text \"Truck 9\"");
                Assert.Contains("txt_liveNoData_label \"No events\"", screen);
                Assert.Equal(0, rows(screen));
            }
        }
    }
}
