using System.Linq;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidStandIn;
using Xunit;

namespace draleBex.Tests
{
    public class SearchTests
    {
        [Fact]
        public void ListsUnitsNarrowsByQueryFiltersByStatusAndOpensThePickedUnit()
        {
            using (var device = OnDevice.SignedIn())
            {
                device.Do("tap searchView");
                // The header shows the first row's fleet and group.
                var screen = device.WaitFor("#zoneText \"North Fleet > Delivery Vans\"", 3000);
                Assert.Contains("activity: viewSearch", screen);
                Assert.Contains("#cellUnitSearch_Header \"Van 12\"", screen);
                Assert.Contains("#btnClose image=filter_icon\n", screen);

                // Typing narrows the list to the matching units, the query marked in each name.
                device.Do("type editTextQuery CK");
                // The header follows the first row on the live timer's next tick.
                screen = device.WaitFor("#zoneText \"North Fleet > Heavy Trucks\"", 3000);
                Assert.Contains("#cellUnitSearch_Header \"Truck 3\"", screen);
                Assert.Contains("#cellUnitSearch_Header \"Truck 9\"", screen);
                Assert.DoesNotContain("\"Van ", screen);
                SpannableString name = null;
                MainThread.Invoke(() =>
                {
                    var list = (ViewGroup)device.Phone.Foreground.FindViewById(Resource.Id.recView);
                    name = (SpannableString)((TextView)list.GetChildAt(0).FindViewById(Resource.Id.cellUnitSearch_Header)).TextFormatted;
                });
                Assert.Equal(1, name.SpanCount);

                // Off and disconnected filtered out: Truck 3 (off) and Truck 9 (disconnected) go,
                // each filter showing its own state and the filter icon showing that one is off.
                screen = device.Do("tap btnFilters", "tap btnCheckOffUnits", "screen");
                Assert.DoesNotContain("\"Truck 3\"", screen);
                Assert.Contains("\"Truck 9\"", screen);
                Assert.Contains("#btnOff image=search_filters_off_unselected", screen);
                Assert.Contains("#btnClose image=filter_icon_activated", screen);
                screen = device.Do("tap btnCheckDisconnectedUnits", "screen");
                Assert.DoesNotContain("#cellUnitSearch_Header", screen);
                Assert.Contains("#btnDisconnected image=search_filters_disconnected_unselected", screen);

                // With only active left, turning it off too is refused.
                screen = device.Do("tap btnCheckActiveUnits", "tap btnCancel", "screen");
                Assert.Contains("#btnActive image=search_filters_active_selected", screen);
                Assert.Contains("#cellUnitSearch_Header \"Van 12\"", screen);
                Assert.DoesNotContain("\"Truck", screen);

                screen = device.Do("tap btnCheckOffUnits", "tap btnCheckDisconnectedUnits", "screen");
                Assert.Contains("#btnDisconnected image=search_filters_disconnected_selected", screen);
                screen = device.Do("tap btnApply", "wait 300", "screen");
                Assert.Contains("#btnClose image=filter_icon\n", screen);
                Assert.DoesNotContain("#layout_filter", screen);

                // Picking a unit opens the main frame on it, with its own summary.
                device.Do("type editTextQuery 34", "tap \"Car 34\"");
                screen = device.WaitFor("activity: viewMainFrame");
                screen = device.WaitFor("#txt_fleet_title \"Car 34\"");
                Assert.Contains("#frgHome_DistanceValue \"2,140\"", screen);
            }
        }
    }
}
