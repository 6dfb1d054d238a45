using System.Collections.Generic;
using System.Text.RegularExpressions;
using AndroidStandIn;
using x_commonOTOTOiOS;
using Xunit;

namespace draleBex.Tests
{
    public class LiveTests
    {
        static string unitPin(string screen)
        {
            return Regex.Match(screen, @"markers \[pin_moving [^ ]+").Value;
        }

        [Fact]
        public void ShowsTheUnitLiveAndFollowsTheRefresh()
        {
            using (var device = OnDevice.SignedIn())
            {
                device.Do("tap layout_nav_trips");
                var screen = device.WaitFor("pin_moving");
                Assert.Contains("TextView #txt_unitName \"Van 12\"", screen);
                Assert.Contains("TextView #txt_gauges_speed_unit \"Km/H\"", screen);
                Assert.Contains("TextView #txt_cellMap_startLocation \"Depot, Northport\"", screen);
                // Each bind redraws the trip's map: one start pin, one end pin and one line.
                Assert.Contains("markers [talnotec_triporigin_green_g 45.065,7.68; talnotec_tripdestination_red_p 45.074,7.692] polylines 1 (3pts)", screen);

                // The unit moves one route point per fetch; the pin and the camera follow it.
                var before = unitPin(screen);
                device.Do("tap btnSmallSandClock");
                screen = device.WaitFor(shown => unitPin(shown) != before, "the unit's pin moved");
                Assert.NotEqual(before, unitPin(screen));
                Assert.Contains("camera " + unitPin(screen).Substring("markers [pin_moving ".Length) + " zoom 15", screen);

                device.Do("tap txt_cellViewAll_label");
                screen = device.WaitFor("View less");
                Assert.Contains("\"84,311 km\"", screen);
                Assert.Contains("\"Refrigerated\"", screen);
                device.Do("tap txt_cellViewAll_label");
                screen = device.WaitFor("View all");
                Assert.DoesNotContain("84,311 km", screen);

                device.Do("tap fragLiveMap_toggle", "wait 200");
                screen = device.Phone.Screen();
                Assert.Contains("MapView map hybrid", screen);
                Assert.Contains("#fragLiveMap_toggle background=show_on_map", screen);
            }
        }

        [Fact]
        public void NewTripsGoUnderTheHeaderInPlaceOfNoActiveTrips()
        {
            // analyst's unit (Car 21) has no trips.
            using (var device = OnDevice.SignedIn("analyst", "analyst1234"))
            {
                device.Do("tap layout_nav_trips");
                device.WaitFor("No active trips");

                // Expanded, the header sits at index 11; a tap on the detail row at index 1 keeps
                // the details open.
                device.Do("tap txt_cellViewAll_label");
                device.WaitFor("View less");
                device.Do("tap cellViewAllCollapsed_icon", "wait 200");
                Assert.Contains("View less", device.Phone.Screen());

                // Two trips arrive in one fetch.
                MainThread.Invoke(() =>
                {
                    clsSystem.LiveTrips.Add(new draleBex.Data.liveTrip("08:00", "08:30", "Trip A start", "Trip A end", "30 min",
                        new List<clsCoord> { new clsCoord(44.99, 7.63), new clsCoord(44.996, 7.64) }));
                    clsSystem.LiveTrips.Add(new draleBex.Data.liveTrip("09:00", "09:40", "Trip B start", "Trip B end", "40 min",
                        new List<clsCoord> { new clsCoord(44.996, 7.64), new clsCoord(45.0, 7.65) }));
                });
                device.Do("tap btnSmallSandClock");
                device.WaitFor("Trip A start");

                // Collapsed again, both trips show under the header, in the order they came.
                device.Do("tap \"View less  ▲\"");
                var screen = device.WaitFor("View all");
                Assert.DoesNotContain("No active trips", screen);
                int header = screen.IndexOf("#cellHeaderLayout_header \"Trips\"");
                int tripA = screen.IndexOf("\"Trip A start\"");
                int tripB = screen.IndexOf("\"Trip B start\"");
                Assert.True(header >= 0 && tripA > header && tripB > tripA, screen);
            }
        }

        [Fact]
        public void AFullUpdateRebuildsTheListAsNew()
        {
            // analyst's first unit, Car 21, has no trips; Car 34 has one.
            using (var device = OnDevice.SignedIn("analyst", "analyst1234"))
            {
                device.Do("tap layout_nav_trips");
                device.WaitFor("No active trips");
                device.Do("tap txt_cellViewAll_label");
                device.WaitFor("View less");

                // Car 34 is picked in search as the Live tab's fetch runs: it comes as a full update.
                MainThread.Invoke(() =>
                {
                    clsSystem.SelectedObjectId = "106";
                    clsSystem.SelectedUnittId = null;
                });
                device.Do("tap btnSmallSandClock");
                var screen = device.WaitFor("#txt_cellMap_startLocation \"Clinic Street 9, Lakeside\"");
                Assert.Contains("View all", screen);

                // The rebuilt list, collapsed, opens its details again.
                device.Do("tap txt_cellViewAll_label");
                device.WaitFor("View less");
                device.Do("tap \"View less  ▲\"");
                device.WaitFor("View all");

                // A new trip goes in above Car 34's trip, which stays.
                MainThread.Invoke(() => clsSystem.LiveTrips.Add(new draleBex.Data.liveTrip("10:00", "10:20", "Trip C start", "Trip C end", "20 min",
                    new List<clsCoord> { new clsCoord(44.99, 7.63), new clsCoord(44.995, 7.635) })));
                device.Do("tap btnSmallSandClock");
                screen = device.WaitFor("Trip C start");
                Assert.Contains("#txt_cellMap_startLocation \"Clinic Street 9, Lakeside\"", screen);
            }
        }
    }
}
