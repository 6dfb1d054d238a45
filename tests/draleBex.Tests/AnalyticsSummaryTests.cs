/*
 * Checks how daily analytics, newest day first, become cumulative period entries and page
 * summaries, then drives the signed-in analytics page. Day and Days build made-up records whose
 * values make every expected sum and average easy to work out by hand. The first three tests load
 * these records into analyticsGraphManager and pass its ThirtyDayAnalytics to
 * frgAnalytics.GetSummary. The last test signs in, reads the screen text, and taps to switch span
 * and graph type. It uses graph and dots to read the shown bitmap and the dot positions on the
 * main thread.
 */
using System.Linq;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidStandIn;
using draleBex;
using draleBex.Data;
using x_commonOTOTOiOS;
using Xunit;

namespace draleBex.Tests
{
    /// <summary>
    /// The rules that turn the service's daily analytics (newest day first) into the period
    /// entries of analyticsGraphManager and the 30 and 7-day summaries of the analytics page.
    /// </summary>
    public class AnalyticsSummaryTests
    {
        /// <summary>
        /// Only the three scores are tied together, with driving 10 and productivity 20 above
        /// discipline, so one number fixes all three gauges.
        /// </summary>
        static analyticsDaily Day(float score, float spent, float saved, float distance, float driving, float idle, float fuel, float drops)
        {
            return new analyticsDaily()
            {
                ScoreDiscipline = score, ScoreDriving = score + 10, ScoreProductivity = score + 20,
                Spent = spent, Saved = saved, Distance = distance, DrivingTime = driving, IdleTime = idle, Fuel = fuel, FuelDrops = drops
            };
        }

        /// <summary>
        /// With 40 days, the 30-day window has ten days more than it needs, so the tests can show
        /// that older days are left out.
        /// </summary>
        static analyticsDaily[] Days(int count)
        {
            // Day i (0 = today): score 50 + i, spent 10 * (i + 1), saved 2, distance 100, 1.5 h
            // driving, 0.25 h idle, 8 l fuel, a fuel drop every 10th day.
            return Enumerable.Range(0, count).Select(i => Day(50 + i, 10 * (i + 1), 2, 100, 1.5f, 0.25f, 8, i % 10 == 0 ? 1 : 0)).ToArray();
        }

        [Fact]
        public void PeriodEntriesSumAndAverageFromTheNewestDay()
        {
            var manager = new analyticsGraphManager();
            manager.LoadAnalyticsData(Days(40), 1080, 1920);

            // The array has 240 slots whatever the number of days; slots past the loaded days stay
            // null, as index 40 shows.
            Assert.Equal(240, manager.ThirtyDayAnalytics.Length);
            Assert.Null(manager.ThirtyDayAnalytics[40]);

            // (The 7-day averages and the other totals are checked through the summary below.)
            var week = manager.ThirtyDayAnalytics[6];
            // Entry 6 sums days 0 to 6, so entry i covers the i + 1 newest days.
            Assert.Equal(280f, week.TotalSpent);               // 10 + 20 + ... + 70
            Assert.Equal(14f, week.TotalSaved);

            var month = manager.ThirtyDayAnalytics[29];
            Assert.Equal(64, month.AvgScoreDisipline);          // average of 50..79 is 64.5, rounded to even
            Assert.Equal(4650f, month.TotalSpent);
            // Within the newest 30 days, drops fall on days 0, 10 and 20.
            Assert.Equal(3f, month.TotalFuelDrops);
            // The day itself is kept.
            Assert.Equal(30f, manager.ThirtyDayAnalytics[2].Spent);
        }

        [Fact]
        public void SummaryTakesTheSpansPeriodEntryAndPlacesEachValue()
        {
            var manager = new analyticsGraphManager();
            var days = Days(40);
            manager.LoadAnalyticsData(days, 1080, 1920);

            // Discipline left, driving top, productivity right; hours as h:mm.
            var seven = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, days.Length, 7);
            // These are averages over days 0 to 6: discipline 50..56 gives 53, and driving and
            // productivity are 10 and 20 higher.
            Assert.Equal(53, seven.LeftGaugeLevel);
            Assert.Equal(63, seven.TopGaugeLevel);
            Assert.Equal(73, seven.RightGaugeLevel);
            // Totals over seven days: distance 7 × 100; driving 7 × 1.5 = 10.5 h, shown as 10:30;
            // idle 7 × 0.25 = 1.75 h, shown as 1:45; fuel 7 × 8; and one drop, on day 0.
            Assert.Equal(700f, seven.FirstFooterValue);
            Assert.Equal("10:30", seven.SecondFooterValue);
            Assert.Equal("1:45", seven.ThirdFooterValue);
            Assert.Equal(56f, seven.FourthFooterValue);
            Assert.Equal(1, seven.FifthFooterValue);

            // The 30-day span takes entry 29, giving a distance of 30 × 100.
            Assert.Equal(3000f, frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, days.Length, 30).FirstFooterValue);
        }

        [Fact]
        public void FewerDaysThanTheSpanUseAllDaysAndNoDaysGiveAnEmptySummary()
        {
            var manager = new analyticsGraphManager();
            manager.LoadAnalyticsData(Days(3), 1080, 1920);

            // With only 3 days loaded, a 30-day span uses all three: discipline (50 + 51 + 52) / 3
            // = 51, and distance 300.
            var thirty = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, 3, 30);
            Assert.Equal(51, thirty.LeftGaugeLevel);
            Assert.Equal(300f, thirty.FirstFooterValue);

            // Reloading with no days leaves nothing to summarise, so the gauges read 0 and the
            // hours show as a bare "0".
            manager.LoadAnalyticsData(new analyticsDaily[0], 1080, 1920);
            var empty = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, 0, 7);
            Assert.Equal(0, empty.LeftGaugeLevel);
            Assert.Equal("0", empty.SecondFooterValue);
        }

        static Android.Graphics.Bitmap graph(OnDevice device)
        {
            Android.Graphics.Bitmap bitmap = null;
            // Views are read on the main thread, so the bitmap comes out through the closure; the
            // cast expects graphImg to hold a BitmapDrawable.
            MainThread.Invoke(() => bitmap = ((BitmapDrawable)device.Phone.Foreground.FindViewById<ImageView>(Resource.Id.graphImg).Drawable).Bitmap);
            return bitmap;
        }

        static (int, int) dots(OnDevice device)
        {
            (int, int) margins = (0, 0);
            // The dots' heights are their top margins within the RelativeLayout, returned as left
            // then right.
            MainThread.Invoke(() => margins = (((RelativeLayout.LayoutParams)device.Phone.Foreground.FindViewById(Resource.Id.leftAreaDot).LayoutParameters).TopMargin,
                                               ((RelativeLayout.LayoutParams)device.Phone.Foreground.FindViewById(Resource.Id.rightAreaDot).LayoutParameters).TopMargin));
            return margins;
        }

        /// <summary>
        /// The Home-off user gets the analytics page; the expected values are worked out by hand
        /// from the server's 30 days in data.json (scores averaged, the rest summed; money rounded
        /// per day).
        /// </summary>
        [Fact]
        public void AnalyticsPageShowsThe30And7DaySummariesAndSwitchesTheGraph()
        {
            using (var device = OnDevice.SignedIn("analyst", "analyst1234"))
            {
                // The footer appearing without any home fragment shows that this user lands on the
                // analytics page.
                string screen = device.WaitFor("frgAnalytics_footer_firstValue");
                Assert.DoesNotContain("frgHome_", screen);
                string[] thirty = { "leftCounter \"77\"", "topCounter \"73\"", "rightCounter \"74\"", "txtSaved \"Spent\"", "txtSavedAmount \"1406\"", "txtExpectedAmount \"1755\"",
                                    "firstValue \"7373\"", "secondValue \"141:49\"", "thirdValue \"30:08\"", "fourthValue \"693\"", "fifthValue \"2\"" };
                foreach (var value in thirty)
                    Assert.Contains(value, screen);
                // Assert.Same checks for the very bitmap object held by analyticsGraphData, so
                // each span and graph type must show its own stored bitmap.
                Assert.Same(analyticsGraphData.SpentThirtyBitmap, graph(device));

                device.Do("tap txt_7_day");
                screen = device.WaitFor("firstValue \"1651\"");
                string[] seven = { "leftCounter \"75\"", "topCounter \"71\"", "rightCounter \"83\"", "txtSavedAmount \"315\"", "txtExpectedAmount \"430\"",
                                   "secondValue \"31:46\"", "thirdValue \"6:49\"", "fourthValue \"155\"", "fifthValue \"1\"" };
                foreach (var value in seven)
                    Assert.Contains(value, screen);
                Assert.Same(analyticsGraphData.SpentSevenBitmap, graph(device));

                // Switching to saved keeps the 7-day span; only the label, the amount and the
                // bitmap change.
                device.Do("tap frgAnalytics_btnSaved");
                screen = device.WaitFor("txtSaved \"Saved\"");
                Assert.Contains("txtSavedAmount \"115\"", screen);
                Assert.Same(analyticsGraphData.SavedSevenBitmap, graph(device));

                device.Do("tap txt_30_day");
                // The footer follows the span and not the graph type, so it returns to the 30-day
                // 7373 while the saved amount becomes 349.
                screen = device.WaitFor("firstValue \"7373\"");
                Assert.Contains("txtSavedAmount \"349\"", screen);
                Assert.Same(analyticsGraphData.SavedThirtyBitmap, graph(device));

                // Switched while scrolled, the dots take the new graph's values at the area's
                // edges, as scrolling there again gives them.
                MainThread.Invoke(() => device.Phone.Foreground.FindViewById<HorizontalScrollView>(Resource.Id.graphScrollingView).ScrollTo(300, 0));
                device.Do("tap txt_7_day");
                device.WaitFor("firstValue \"1651\"");
                var switched = dots(device);
                MainThread.Invoke(() =>
                {
                    var scroll = device.Phone.Foreground.FindViewById<HorizontalScrollView>(Resource.Id.graphScrollingView);
                    // Scrolling to 301 first makes the move back to 300 a real scroll change, so
                    // the scroll handling sets the dots again for comparison.
                    scroll.ScrollTo(301, 0);
                    scroll.ScrollTo(300, 0);
                });
                Assert.Equal(dots(device), switched);

                // Equal spent values (nothing spent) still draw the saved graph.
                MainThread.Invoke(() => new analyticsGraphData(Enumerable.Range(0, 30).Select(i => new analyticsGraphDataSetEntry("", 0, i)).ToList()));
                Assert.NotNull(analyticsGraphData.SavedThirtyBitmap);
                Assert.Equal(240, analyticsGraphData.ThirtyDaysDataSet.Count);
            }
        }
    }
}
