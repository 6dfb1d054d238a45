/*
 * Turns a list of spent and saved entries into shared static graph data: a 240-point set, a
 * 56-point set copied from its last 56 points, and a spent and a saved bitmap for each set. The
 * constructor stores the list and calls Init. Init pads and reverses the list, scales each value
 * to a Y pixel between two screen-derived bounds, and assigns X pixels from right to left. It then
 * replaces the values with rolling 30- and 7-point sums and draws the bitmaps with getGraph. All
 * results live in static properties, so each new instance replaces what earlier ones built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Newtonsoft.Json;
using x_commonOTOTOiOS;
using x_Android;

namespace draleBex.Data
{
    public class analyticsGraphData
    {
        /// <summary>
        /// Shared by all instances; the getter below never returns null, because it creates an
        /// empty list on first use.
        /// </summary>
        private static List<analyticsGraphDataSetEntry> _rawDataSet;

        private static List<analyticsGraphDataSetEntry> RawDataSet
        {
            get
            {
                if (_rawDataSet == null)
                {
                    _rawDataSet = new List<analyticsGraphDataSetEntry>();
                }
                return _rawDataSet;
            }
            set
            {
                _rawDataSet = value;
            }
        }

        private static List<analyticsGraphPoint> _thirtyDaysDataSet;
        /// <summary>
        /// RawDataSet never returns null, so this lazy getter, like the others here, runs Init on
        /// the stored list whenever its backing field is null, padding and reversing that list
        /// again.
        /// </summary>
        public static List<analyticsGraphPoint> ThirtyDaysDataSet
        {
            get
            {
                if (_thirtyDaysDataSet == null && RawDataSet != null)
                {
                    Init(RawDataSet);
                }
                return _thirtyDaysDataSet;
            }
            set
            {
                _thirtyDaysDataSet = value;
            }
        }

        private static List<analyticsGraphPoint> _sevenDaysDataSet;
        public static List<analyticsGraphPoint> SevenDaysDataSet
        {
            get
            {
                if (_sevenDaysDataSet == null && RawDataSet != null)
                {
                    Init(RawDataSet);
                }
                return _sevenDaysDataSet;
            }
            set
            {
                _sevenDaysDataSet = value;
            }
        }

        private static Bitmap _savedThirtyBitmap;
        public static Bitmap SavedThirtyBitmap
        {
            get
            {
                if (_savedThirtyBitmap == null && RawDataSet != null)
                {
                    Init(RawDataSet);
                }
                return _savedThirtyBitmap;
            }
            set
            {
                _savedThirtyBitmap = value;
            }
        }

        private static Bitmap _spentThirtyBitmap;
        public static Bitmap SpentThirtyBitmap
        {
            get
            {
                if (_spentThirtyBitmap == null && RawDataSet != null)
                {
                    Init(RawDataSet);
                }
                return _spentThirtyBitmap;
            }
            set
            {
                _spentThirtyBitmap = value;
            }
        }

        private static Bitmap _savedSevenBitmap;
        public static Bitmap SavedSevenBitmap
        {
            get
            {
                if (_savedSevenBitmap == null && RawDataSet != null)
                {
                    Init(RawDataSet);
                }
                return _savedSevenBitmap;
            }
            set
            {
                _savedSevenBitmap = value;
            }
        }

        private static Bitmap _spentSevenBitmap;
        public static Bitmap SpentSevenBitmap
        {
            get
            {
                if (_spentSevenBitmap == null && RawDataSet != null)
                {
                    Init(RawDataSet);
                }
                return _spentSevenBitmap;
            }
            set
            {
                _spentSevenBitmap = value;
            }
        }

        /// <summary>
        /// Pixel distance between neighbouring X positions; Init sets it only after it gets past
        /// its flat-data return.
        /// </summary>
        public static int XStep30DaysTimeSpan { get; set; }

        public static int XStep7DaysTimeSpan { get; set; }

        /// <summary>
        /// The list passed in is kept, and Init changes it in place.
        /// </summary>
        public analyticsGraphData(List<analyticsGraphDataSetEntry> rawDataSet)
        {
            RawDataSet = rawDataSet;
            Init(rawDataSet);
        }

        private static void Init(List<analyticsGraphDataSetEntry> rawDataSet)
        {
            // Zero entries are appended until the list has 240; a list that already has 240 or
            // more is left as is.
            for (int i = rawDataSet.Count; i < 240; i++)
            {
                rawDataSet.Add(new analyticsGraphDataSetEntry("", 0, 0));
            }

            // After the reverse, the padding sits at the start and the caller's first entry sits
            // at index 239, which later gets the rightmost X.
            rawDataSet.Reverse();

            ThirtyDaysDataSet = new List<analyticsGraphPoint>();
            SevenDaysDataSet = new List<analyticsGraphPoint>();

            // Pixel sizes come from the shared layout grid in clsSystem, so the graph follows the
            // current screen.
            ControlsManager ctrl = new ControlsManager(clsSystem.LayoutGrid);

            // Get lower and uper bounds, subtract them to get a whole number, adjusted to the height of the gauge control
            int lowboundNormalizer = ctrl.heightBySpan(ctrlLineGraph.LOWER_NORMALIZING_GRAPH_BOUND);
            int hiboundNormalizer = ctrl.heightBySpan(ctrlLineGraph.UPPER_NORMALIZING_GRAPH_BOUND);

            //Groups sizes
            int graphBitmapWidth = ctrl.widthBySpan(ctrlLineGraph.GRAPH_BITMAP_WIDTH);
            int graphAreaLeftMargin = ctrl.widthBySpan(ctrlLineGraph.GRAPH_AREA_LEFT_MARGIN - 1);
            int graphAreaWidth = ctrl.widthBySpan(ctrlLineGraph.GRAPH_AREA_WIDTH);
            int graphBitmapHeight = ctrl.heightBySpan(ctrlLineGraph.GRAPH_BITMAP_HEIGHT);

            // The pixel height available for the curves: a value at its series' maximum lands on
            // lowboundNormalizer, and a value at its minimum lands on hiboundNormalizer.
            double yScaleDecremenentor = hiboundNormalizer - lowboundNormalizer;

            // The padding zeros count in Min and Max, so with fewer than 240 entries the range
            // always includes 0.
            var dataSpent = rawDataSet.Select(data => data.SpentValue).ToList();
            var dataSaved = rawDataSet.Select(data => data.SavedValue).ToList();

            double minMainVal = dataSpent.Min();
            double minSecondVal = dataSaved.Min();

            double maxMainVal = dataSpent.Max();
            double maxSecondVal = dataSaved.Max();

            double scaleMain = (maxMainVal - minMainVal);
            double scaleSecond = (maxSecondVal - minSecondVal);

            // When every spent value and every saved value is equal, nothing is built, so the data
            // sets stay empty and the bitmaps stay null. The getters will then call Init again on
            // each access.
            if (scaleMain == 0 && scaleSecond == 0)
            {
                return;
            }

            for (int i = 0; i < 240; i++)
            {
                analyticsGraphDataSetEntry rawDataSetEntery;
                if (i < rawDataSet.Count)
                {
                    rawDataSetEntery = rawDataSet[i];
                }
                else
                {
                    rawDataSetEntery = new analyticsGraphDataSetEntry("", 0, 0);
                }

                analyticsGraphPoint graphPoint = new analyticsGraphPoint();

                try
                {
                    // If only one series is flat, every point of that series gets Y 0 while the
                    // other series is still scaled.
                    if (scaleMain == 0)
                    {
                        graphPoint.CoordinateYMainValue = 0;
                    }
                    else
                    {
                        // Example: with bounds 20 and 120, min 0 and max 10, a value of 5 gives
                        // 100 * (1 - 0.5) + 20 = 70; 10 gives 20 and 0 gives 120. Convert.ToInt32
                        // rounds halves to the even integer.
                        graphPoint.CoordinateYMainValue = Convert.ToInt32((yScaleDecremenentor * (1 - (rawDataSetEntery.SpentValue - minMainVal) / scaleMain))) + lowboundNormalizer;
                    }

                    if (scaleSecond == 0)
                    {
                        graphPoint.CoordinateYSecondaryValue = 0;
                    }
                    else
                    {
                        graphPoint.CoordinateYSecondaryValue = Convert.ToInt32((yScaleDecremenentor * (1 - (rawDataSetEntery.SavedValue - minSecondVal) / scaleSecond))) + lowboundNormalizer;
                    }

                }
                catch
                {

                }

                // The Y coordinates above come from single values. The sums written further down
                // change only MainValue and SecondaryValue, so the bitmaps still draw the single
                // values.
                graphPoint.MainValue = rawDataSetEntery.SpentValue;
                graphPoint.SecondaryValue = rawDataSetEntery.SavedValue;

                // A gauge level of 0 or above 100 is copied unchanged; otherwise MainValue % 4 is
                // added, so level 50 with MainValue 7 gives 53. The same rule gives DrivingValue
                // from the top level and ProductivityValue from the right level.
                graphPoint.DisciplineValue = clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel == 0 || clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel > 100 ? clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel : (graphPoint.MainValue % 4) + clsSystem.AnalyticsThirtyDaysSummary.LeftGaugeLevel;
                graphPoint.DrivingValue = clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel == 0 || clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel > 100 ? clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel : (graphPoint.MainValue % 4) + clsSystem.AnalyticsThirtyDaysSummary.TopGaugeLevel;
                graphPoint.ProductivityValue = clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel == 0 || clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel > 100 ? clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel : (graphPoint.MainValue % 4) + clsSystem.AnalyticsThirtyDaysSummary.RightGaugeLevel;

                ThirtyDaysDataSet.Add(graphPoint);

                // Indices 184 to 239, the last 56 points, are cloned into the 7-day set, so the
                // two sets hold separate point objects.
                if (i > 183)
                {
                    SevenDaysDataSet.Add(graphPoint.Clone());
                }
            }

            // Integer division: with a bitmap width of 1000, a margin of 40 and an area width of
            // 200, the free width is 760, which gives a 30-day step of 3 and a 7-day step of 13.
            XStep30DaysTimeSpan = (graphBitmapWidth - graphAreaLeftMargin - graphAreaWidth) / 240;

            XStep7DaysTimeSpan = (graphBitmapWidth - graphAreaLeftMargin - graphAreaWidth) / 56;

            int widthOf30DaysWay = XStep30DaysTimeSpan * 240;
            int widthOf7DaysWay = XStep7DaysTimeSpan * 56;

            // First Day on Graph Device Location
            int currentGraphDeviceStartPoint = 239;

            // Walks from the right edge leftward. With step 3 and margin 40 it visits 760, 757 and
            // so on down to 43: exactly 240 positions, for indices 239 down to 0. A step of 0
            // skips the loop and leaves every X at its default.
            for (int i = widthOf30DaysWay + graphAreaLeftMargin; i > graphAreaLeftMargin; i = i - XStep30DaysTimeSpan)
            {
                if (currentGraphDeviceStartPoint >= ThirtyDaysDataSet.Count)
                {
                    break;
                }

                ThirtyDaysDataSet[currentGraphDeviceStartPoint].CoordinateX = i;
                currentGraphDeviceStartPoint--;
            }

            currentGraphDeviceStartPoint = 55;

            // The same walk for the 56 points of the 7-day set, with index 55 at the right edge.
            for (int i = widthOf7DaysWay + graphAreaLeftMargin; i > graphAreaLeftMargin; i = i - XStep7DaysTimeSpan)
            {
                if (currentGraphDeviceStartPoint >= SevenDaysDataSet.Count)
                {
                    break;
                }

                SevenDaysDataSet[currentGraphDeviceStartPoint].CoordinateX = i;
                currentGraphDeviceStartPoint--;
            }


            // Replaces each value from index 29 onward with the sum of the 30 raw values ending at
            // that index. Indices 0 to 28 keep their single-day values.
            int currentIndx = 29;
            for (int i = currentIndx; i < ThirtyDaysDataSet.Count; i++)
            {
                int currentMainTotalVal = 0;
                int currentSecondaryTotalVal = 0;
                for (int j = i - currentIndx; j <= i; j++)
                {
                    if (j >= dataSpent.Count)
                    {
                        break;
                    }
                    currentMainTotalVal += dataSpent[j];
                    currentSecondaryTotalVal += dataSaved[j];
                }

                ThirtyDaysDataSet[i].MainValue = currentMainTotalVal;
                ThirtyDaysDataSet[i].SecondaryValue = currentSecondaryTotalVal;
            }

            // From index 6 on, each 7-day value becomes the sum of the 7 raw values ending at the
            // matching raw index. 7-day index i maps to raw index i + 184, so index 6 sums raw 184
            // to 190. Indices 0 to 5 keep their single values.
            currentIndx = 6;
            for (int i = currentIndx; i < SevenDaysDataSet.Count; i++)
            {
                int currentMainTotalVal = 0;
                int currentSecondaryTotalVal = 0;
                for (int j = i - currentIndx; j <= i; j++)
                {
                    if (j >= dataSpent.Count)
                    {
                        break;
                    }
                    
                    currentMainTotalVal += dataSpent[j + 184];
                    currentSecondaryTotalVal += dataSaved[j + 184];
                }

                SevenDaysDataSet[i].MainValue = currentMainTotalVal;
                SevenDaysDataSet[i].SecondaryValue = currentSecondaryTotalVal;
            }

            // At this point the sets hold 240 and 56 points, which getGraph needs because it reads
            // the first and last point.
            SpentThirtyBitmap = getGraph(graphBitmapWidth, graphBitmapHeight, ThirtyDaysDataSet, true);
            SavedThirtyBitmap = getGraph(graphBitmapWidth, graphBitmapHeight, ThirtyDaysDataSet, false);

            SpentSevenBitmap = getGraph(graphBitmapWidth, graphBitmapHeight, SevenDaysDataSet, true);
            SavedSevenBitmap = getGraph(graphBitmapWidth, graphBitmapHeight, SevenDaysDataSet, false);
        }

        /// <summary>
        /// Draws one series into a new bitmap of the given pixel size; isMainVal picks which Y
        /// field is read from each point.
        /// </summary>
        private static Bitmap getGraph(int pxWidth, int pxHeight, List<analyticsGraphPoint> points, bool isMainVal)
        {
            Bitmap graphBitmap = Bitmap.CreateBitmap(pxWidth, pxHeight, Bitmap.Config.Argb8888);

            Canvas graphLineCanvas = new Canvas(graphBitmap);

            //Draw base
            Paint transparentWidePaint = new Paint();
            transparentWidePaint.Color = x_Android.sColor.my_white;
            transparentWidePaint.SetStyle(Paint.Style.Fill);

            Android.Graphics.Path transparentWidePath = new Android.Graphics.Path();

            transparentWidePath.Reset();
            // The fill path runs from the top-left corner through every point and back along the
            // top edge, so my_white fills the area between the top of the bitmap and the curve.
            transparentWidePath.MoveTo(0, 0);
            transparentWidePath.LineTo(0, 0);

            foreach (analyticsGraphPoint point in points)
            {
                if (isMainVal)
                {
                    transparentWidePath.LineTo(point.CoordinateX, point.CoordinateYMainValue);
                }
                else
                {
                    transparentWidePath.LineTo(point.CoordinateX, point.CoordinateYSecondaryValue);
                }
            }

            transparentWidePath.LineTo(pxWidth, 0);
            transparentWidePath.LineTo(0, 0);

            graphLineCanvas.DrawPath(transparentWidePath, transparentWidePaint);

            Android.Graphics.Path topLinePath = new Android.Graphics.Path();
            Paint topLinePaint = new Paint();
            // The stroke width is 2 dp converted to pixels.
            topLinePaint.StrokeWidth = x_Android.GridManager.dpToPixel(2);
            topLinePaint.SetStyle(Paint.Style.Stroke);
            topLinePaint.Color = x_Android.sColor.talnotec_darkGreen;

            topLinePath.Reset();

            // The line starts and ends 1 dp above the bottom edge, under the first and last point,
            // so the curve gets vertical legs down to the base.
            topLinePath.MoveTo(points[0].CoordinateX, pxHeight - x_Android.GridManager.dpToPixel(1));

            foreach (analyticsGraphPoint point in points)
            {
                if (isMainVal)
                {
                    topLinePath.LineTo(point.CoordinateX, point.CoordinateYMainValue);
                }
                else
                {
                    topLinePath.LineTo(point.CoordinateX, point.CoordinateYSecondaryValue);
                }
            }

            topLinePath.LineTo(points[points.Count - 1].CoordinateX, pxHeight - x_Android.GridManager.dpToPixel(1));

            graphLineCanvas.DrawPath(topLinePath, topLinePaint);

            return graphBitmap;
        }
    }
}
