/*
 * Turns a series of daily analytics, newest first, into running-period entries for graphing, and
 * keeps screen-based grid ratios for layout. One shared instance is reached through Instance.
 * LoadAnalyticsData first stores the screen size and ratios, then fills ThirtyDayAnalytics, where
 * each entry extends the previous one by one more day. The array stays on the instance until the
 * next load replaces it.
 */
using System;

namespace x_commonOTOTOiOS
{
    public class analyticsGraphManager
    {
        #region Singleton

        private static readonly object padlock = new object();
        private static analyticsGraphManager _instance = null;

        public static analyticsGraphManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner one stops two
                // threads that both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new analyticsGraphManager();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion

        private int _screenWidth;
        private int _screenHeight;

        /// <summary>
        /// Twelve grid cells in each direction; initGraphBorders divides the screen size by these.
        /// </summary>
        private int GRID_ROWS = 12;
        private int GRID_COLUMNS = 12;

        private double _widthRatio;
        private double _heightRatio;

        public analyticsGraphManager() { }

        public graphAnalyticsDaily[] ThirtyDayAnalytics { get; set; }

        /// <summary>
        /// Sets the grid scale from the screen size before filling the array. The days come newest
        /// first; each slot holds its day with the averages and totals of the period from the
        /// newest day back to it, so slot 6 covers the last 7 days and slot 29 the last 30.
        /// </summary>
        public void LoadAnalyticsData(analyticsDaily[] analyticsDailies, int screenWidth, int screenHeight)
        {
            initGraphBorders(screenWidth, screenHeight);

            // Always allocates 240 slots, however many days are passed in; slots past the last day
            // stay null.
            ThirtyDayAnalytics = new graphAnalyticsDaily[240];

            // These are running score sums, and dividing by i + 1 gives the mean over slots 0 to
            // i. Example: scores 80 then 65 give averages 80 and 72.5, and Convert.ToInt32 rounds
            // half to even, so slot 1 holds 72.
            float sumDisipline = 0, sumProductivity = 0, sumDriving = 0;
            // Starts as an all-zero entry, so the first day's totals equal that day's own values.
            var period = new graphAnalyticsDaily();

            // Throws if analyticsDailies is null, holds a null element or has more than 240 days.
            for (int i = 0; i < analyticsDailies.Length; i++)
            {
                var daily = analyticsDailies[i];
                sumDisipline += daily.ScoreDiscipline;
                sumProductivity += daily.ScoreProductivity;
                sumDriving += daily.ScoreDriving;

                var graphDaily = new graphAnalyticsDaily()
                {
                    ScoreDiscipline = daily.ScoreDiscipline,
                    ScoreDriving = daily.ScoreDriving,
                    ScoreProductivity = daily.ScoreProductivity,
                    Spent = daily.Spent,
                    Saved = daily.Saved,
                    Distance = daily.Distance,
                    DrivingTime = daily.DrivingTime,
                    IdleTime = daily.IdleTime,
                    Fuel = daily.Fuel,
                    FuelDrops = daily.FuelDrops,

                    // Scores are averaged and rounded; everything else is summed.
                    AvgScoreDisipline = Convert.ToInt32(sumDisipline / (i + 1)),
                    AvgScoreProductivity = Convert.ToInt32(sumProductivity / (i + 1)),
                    AvgScoreDriving = Convert.ToInt32(sumDriving / (i + 1)),
                    TotalSpent = period.TotalSpent + daily.Spent,
                    TotalSaved = period.TotalSaved + daily.Saved,
                    TotalDistance = period.TotalDistance + daily.Distance,
                    TotalDrivingTime = period.TotalDrivingTime + daily.DrivingTime,
                    TotalIdleTime = period.TotalIdleTime + daily.IdleTime,
                    TotalFuel = period.TotalFuel + daily.Fuel,
                    TotalFuelDrops = period.TotalFuelDrops + daily.FuelDrops
                };

                ThirtyDayAnalytics[i] = graphDaily;
                // Keeps this slot as the base for the next day's totals, so every total is a
                // running sum.
                period = graphDaily;
            }
        }

        private void initGraphBorders(int screenWidth, int screenHeight)
        {
            _screenWidth = screenWidth;
            _screenHeight = screenHeight;

            // Example: a 1080 by 1920 screen gives 90 and 160 pixels per grid cell.
            _widthRatio = (1.0 * _screenWidth) / GRID_ROWS;
            _heightRatio = (1.0 * _screenHeight) / GRID_COLUMNS;
        }

        private int Xspan(float span)
        {
            // Multiplies back by 12, so the result is the screen width rounded, e.g. 1080,
            // whatever span is passed.
            return Convert.ToInt32(_widthRatio * GRID_ROWS);
        }

        private int Yspan(float span)
        {
            return Convert.ToInt32(_heightRatio * GRID_COLUMNS);
        }
    }

    public class graphAnalyticsDaily : analyticsDaily
    {
        /// <summary>
        /// X, Yspent and Ysaved keep their default of zero; LoadAnalyticsData does not set them.
        /// </summary>
        public int X { get; set; } = 0;

        public int Yspent { get; set; } = 0;

        public int Ysaved { get; set; } = 0;

        public int AvgScoreDisipline { get; set; }
        public int AvgScoreProductivity { get; set; }
        public int AvgScoreDriving { get; set; }
        public float TotalSpent { get; set; }
        public float TotalSaved { get; set; }
        public float TotalDistance { get; set; }
        public float TotalDrivingTime { get; set; }
        public float TotalIdleTime { get; set; }
        public float TotalFuel { get; set; }
        public float TotalFuelDrops { get; set; }
    }
}
