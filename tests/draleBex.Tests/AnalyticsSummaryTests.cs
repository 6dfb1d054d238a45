using System.Linq;
using draleBex;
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
        static analyticsDaily Day(float score, float spent, float saved, float distance, float driving, float idle, float fuel, float drops)
        {
            return new analyticsDaily()
            {
                ScoreDiscipline = score, ScoreDriving = score + 10, ScoreProductivity = score + 20,
                Spent = spent, Saved = saved, Distance = distance, DrivingTime = driving, IdleTime = idle, Fuel = fuel, FuelDrops = drops
            };
        }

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

            Assert.Equal(240, manager.ThirtyDayAnalytics.Length);
            Assert.Null(manager.ThirtyDayAnalytics[40]);

            var week = manager.ThirtyDayAnalytics[6];
            Assert.Equal(53, week.AvgScoreDisipline);          // average of 50..56
            Assert.Equal(63, week.AvgScoreDriving);
            Assert.Equal(73, week.AvgScoreProductivity);
            Assert.Equal(280f, week.TotalSpent);               // 10 + 20 + ... + 70
            Assert.Equal(14f, week.TotalSaved);
            Assert.Equal(700f, week.TotalDistance);
            Assert.Equal(10.5f, week.TotalDrivingTime);
            Assert.Equal(1f, week.TotalFuelDrops);

            var month = manager.ThirtyDayAnalytics[29];
            Assert.Equal(64, month.AvgScoreDisipline);          // average of 50..79 is 64.5, rounded to even
            Assert.Equal(4650f, month.TotalSpent);
            Assert.Equal(3f, month.TotalFuelDrops);

            // The day itself is kept, and the newest day sits at the right of the graph.
            Assert.Equal(30f, manager.ThirtyDayAnalytics[2].Spent);
            Assert.True(manager.ThirtyDayAnalytics[0].X > manager.ThirtyDayAnalytics[1].X);
            // The largest spend is drawn at the top.
            Assert.Equal(0, manager.ThirtyDayAnalytics[39].Yspent);
        }

        [Fact]
        public void SummariesOfThirtyAndSevenDays()
        {
            var manager = new analyticsGraphManager();
            var days = Days(40);
            manager.LoadAnalyticsData(days, 1080, 1920);

            var seven = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, days.Length, 7);
            Assert.Equal(53, seven.LeftGaugeLevel);
            Assert.Equal(63, seven.TopGaugeLevel);
            Assert.Equal(73, seven.RightGaugeLevel);
            Assert.Equal(700f, seven.FirstFooterValue);
            Assert.Equal("10:30", seven.SecondFooterValue);
            Assert.Equal("1:45", seven.ThirdFooterValue);
            Assert.Equal(56f, seven.FourthFooterValue);
            Assert.Equal(1, seven.FifthFooterValue);

            var thirty = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, days.Length, 30);
            Assert.Equal(3000f, thirty.FirstFooterValue);
            Assert.Equal("45:00", thirty.SecondFooterValue);
            Assert.Equal("7:30", thirty.ThirdFooterValue);
            Assert.Equal(240f, thirty.FourthFooterValue);
            Assert.Equal(3, thirty.FifthFooterValue);
        }

        [Fact]
        public void FewerDaysThanTheSpanUseAllDaysAndNoDaysGiveAnEmptySummary()
        {
            var manager = new analyticsGraphManager();
            manager.LoadAnalyticsData(Days(3), 1080, 1920);

            var thirty = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, 3, 30);
            Assert.Equal(51, thirty.LeftGaugeLevel);
            Assert.Equal(300f, thirty.FirstFooterValue);

            manager.LoadAnalyticsData(new analyticsDaily[0], 1080, 1920);
            var empty = frgAnalytics.GetSummary(manager.ThirtyDayAnalytics, 0, 7);
            Assert.Equal(0, empty.LeftGaugeLevel);
            Assert.Equal("0", empty.SecondFooterValue);
        }

        [Fact]
        public void TimeStrings()
        {
            Assert.Equal("12:30", frgAnalytics.GetTimeString(12.5f));
            Assert.Equal("0:05", frgAnalytics.GetTimeString(1f / 12));
            Assert.Equal("0:00", frgAnalytics.GetTimeString(0));
        }
    }
}
