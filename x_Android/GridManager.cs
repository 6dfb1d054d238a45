/*
 * Maps a logical grid onto a pixel area and turns grid positions and spans into RelativeLayout
 * parameters holding a pixel size plus left and top margins. Every constructor ends in Init, which
 * stores the area size and the pixel size of one grid step on each axis. Every layout method
 * multiplies those ratios by spans and by 1-based grid coordinates, rounding each result with
 * Convert.ToInt32, which rounds halves to even. The variants place a view by its top-left cell, by
 * its center, as a square, or by an aspect ratio, and a static helper converts dp to pixels.
 */
using System;
using Android.Content.Res;
using Newtonsoft.Json;
namespace x_Android
{
    /// <summary>
    /// The JSON constructor rebuilds both ratios through Init, so four numbers are enough to
    /// restore an instance.
    /// </summary>
    [Serializable]
    public class GridManager
    {
        int _numOfColumns; //defines the grid columns
        int _numOfRows; // defines the grid of the rows
        Android.Util.Size _size; //defines the size of the screen
        //the width ratio of the screen/num of columns
        double _widthRatio;
        //the height ratio of the screen/num of rows
        double _heightRatio;
        //the size of the device metrics
        Android.Util.Size _metricsSize;

        public int Width
        {
            get
            {
                return _size.Width;
            }
        }

        public int Height
        {
            get
            {
                return _size.Height;
            }

        }

        public int NumOfColumns
        {
            get
            {
                return _numOfColumns;
            }
        }

        public int NumOfRows
        {
            get
            {
                return _numOfRows;
            }
        }

        //by default create a 12 x 12 grid based on
        //the device metrics (stock)
        public GridManager()
        {
            // Uses the whole display as a 12 by 12 grid, minus 60 dp of height; with density 2.0,
            // a height of 1920 becomes 1920 - 120 = 1800 pixels, and the cast truncates any
            // fraction.
            var metrics = Resources.System.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            height -= (int)(metrics.Density * 60);//IMPORTANT - THE APP IS SHIFTED BY THIS-

            Init(12, 12, width, height);

        }

        public GridManager(int numOfRows, int numOfColumns,
            Android.Widget.RelativeLayout rootLayout)
        {
            // The grid takes the layout's current Width and Height in pixels rather than the
            // display size.
            _size = new Android.Util.Size(rootLayout.Width, rootLayout.Height); //init size of the layout

            //init the metrics
            var metrics = Resources.System.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            _metricsSize = new Android.Util.Size(width, height);

            // Init recomputes the ratios from the layout size and also sets _metricsSize to that
            // same size.
            Init(numOfRows, numOfColumns, _size.Width, _size.Height);

        }


        [JsonConstructor]
        public GridManager(int numOfRows, int numOfColumns, int width, int height)
        {

            Init(numOfRows, numOfColumns, width, height);

        }

        private void Init(int rowCount, int columnCount, int width, int height)
        {

            _size = new Android.Util.Size(width, height);//init size of the layout
            _metricsSize = new Android.Util.Size(width, height);//init metrics size of the layout
            _numOfColumns = columnCount;
            _numOfRows = rowCount;
            // Width is divided by the row count and height by the column count, so throughout the
            // class row values move a view horizontally and column values move it vertically. A
            // zero count or size gives an infinite or NaN ratio, and the later Convert.ToInt32
            // calls then throw OverflowException.
            _widthRatio = 1.0 * _size.Width / rowCount;
            _heightRatio = 1.0 * _size.Height / columnCount;
        }

        public Android.Widget.RelativeLayout.LayoutParams
             getLayoutParams(int startingRow, int startingColumn, int rowSpan, int columnSpan)
        {
            // Widens the integer grid values and uses the double overload, so both give identical
            // results.
            return getLayoutParams((double)startingRow, (double)startingColumn, (double)rowSpan, (double)columnSpan);
        }

        public Android.Widget.RelativeLayout.LayoutParams
            getLayoutParams(double startingRow, double startingColumn, double rowSpan, double columnSpan)
        {

            //make the control by grid specs
            int width = Convert.ToInt32(_widthRatio * rowSpan);
            int height = Convert.ToInt32(_heightRatio * columnSpan);
            // Grid positions are 1-based: with 1200 pixels over 12 rows the ratio is 100, so
            // startingRow 3 with rowSpan 2 gives a left margin of 200 and a width of 200.
            int leftMargin = Convert.ToInt32(_widthRatio * (startingRow - 1.0));
            int topMargin = Convert.ToInt32(_heightRatio * (startingColumn - 1.0));

            Android.Widget.RelativeLayout.LayoutParams layoutCoordinated = new Android.Widget.RelativeLayout.LayoutParams(width, height);

            layoutCoordinated.LeftMargin = leftMargin;
            layoutCoordinated.TopMargin = topMargin;

            return layoutCoordinated;

        }

        public Android.Widget.RelativeLayout.LayoutParams
            getLayoutParamsByCenter(double centerX, double centerY, double rowSpan, double columnSpan)
        {
            //make the control by grid specs
            int width = Convert.ToInt32(_widthRatio * rowSpan);
            int height = Convert.ToInt32(_heightRatio * columnSpan);
            // The margin is moved back by half the size so the view's middle lands on the grid
            // point; with ratio 100, centerX 6.5 and rowSpan 2 give width 200 and margin 550 - 100
            // = 450. width / 2 is integer division, so an odd size loses half a pixel.
            int leftMargin = Convert.ToInt32(_widthRatio * (centerX - 1.0) - width / 2);
            int topMargin = Convert.ToInt32(_heightRatio * (centerY - 1.0) - height / 2);

            Android.Widget.RelativeLayout.LayoutParams layoutCoordinated = new Android.Widget.RelativeLayout.LayoutParams(width, height);

            layoutCoordinated.LeftMargin = leftMargin;
            layoutCoordinated.TopMargin = topMargin;

            return layoutCoordinated;
        }

        public Android.Widget.RelativeLayout.LayoutParams
            getLayoutParamsSquare(double centerX, double centerY, double span,
            ControlsManager.eLayoutOptions layoutByOption)
        {

            //make the control by grid specs
            int width = 0;
            int height = 0;
            int leftMargin = 0;
            int topMargin = 0;

            //if this is set by the span, instead of full screen
            if ((layoutByOption == ControlsManager.eLayoutOptions.sizeByRowSpan) ||
                (layoutByOption == ControlsManager.eLayoutOptions.topLeftSizeByRowSpan))
            {
                // Both sides come from the horizontal ratio, so the view is square in pixels even
                // when the two ratios differ.
                width = Convert.ToInt32(_widthRatio * span);
                height = width;
            }
            else
                if ((layoutByOption == ControlsManager.eLayoutOptions.sizeByColumnSpan) ||
                (layoutByOption == ControlsManager.eLayoutOptions.topLeftSizeByColumnSpan))
            {
                height = Convert.ToInt32(_heightRatio * span);
                width = height;
            }
            else
            {
                // Any other option yields null, so callers must check the result before using it.
                return null;
            }



            //if this is set by the center, instead of topleft
            if (layoutByOption == ControlsManager.eLayoutOptions.topLeftSizeByColumnSpan ||
                 layoutByOption == ControlsManager.eLayoutOptions.topLeftSizeByRowSpan)
            {

                // For the top-left options, centerX and centerY are read as the 1-based top-left
                // grid position, as in getLayoutParams.
                leftMargin = Convert.ToInt32(_widthRatio * (centerX - 1.0));
                topMargin = Convert.ToInt32(_heightRatio * (centerY - 1.0));

            }
            else
            {
                leftMargin = Convert.ToInt32(_widthRatio * (centerX - 1.0) - width / 2);
                topMargin = Convert.ToInt32(_heightRatio * (centerY - 1.0) - height / 2);

            }

            Android.Widget.RelativeLayout.LayoutParams layoutCoordinated = new Android.Widget.RelativeLayout.LayoutParams(width, height);

            layoutCoordinated.LeftMargin = leftMargin;
            layoutCoordinated.TopMargin = topMargin;

            return layoutCoordinated;

        }

        public Android.Widget.RelativeLayout.LayoutParams getLayoutParamsImage(
            double xCenter, double yCenter, double gridSpan, double ratio)
        {


            //make the control by grid specs
            int width = 0;
            int height = 0;
            int leftMargin = 0;
            int topMargin = 0;

            // ratio is width over height: the longer side gets the grid span and the other is
            // derived, so with ratio 100, span 3 and ratio 2.0 the result is 300 by 150. A ratio
            // of zero or below takes the second branch and gives width 0 or less.
            if (ratio >= 1.0)
            {

                width = Convert.ToInt32(_widthRatio * gridSpan);
                height = Convert.ToInt32(width * (1.0 / ratio));

            }
            else
            {
                height = Convert.ToInt32(_heightRatio * gridSpan);
                width = Convert.ToInt32(height * ratio);


            }

            // Centers the view on the grid point in the same way as getLayoutParamsByCenter.
            leftMargin = Convert.ToInt32(_widthRatio * (xCenter - 1.0) - width / 2);
            topMargin = Convert.ToInt32(_heightRatio * (yCenter - 1.0) - height / 2);


            Android.Widget.RelativeLayout.LayoutParams layoutCoordinated = new Android.Widget.RelativeLayout.LayoutParams(width, height);

            layoutCoordinated.LeftMargin = leftMargin;
            layoutCoordinated.TopMargin = topMargin;

            return layoutCoordinated;

        }

        //set by column span, math from 2-d to 1-d
        public int heightBySpan(double columnSpan)
        {
            // Converts a column span to vertical pixels; widthBySpan below converts a row span to
            // horizontal pixels.
            return Convert.ToInt32(_heightRatio * columnSpan);
        }

        public int widthBySpan(double rowSpan)
        {
            return Convert.ToInt32(_widthRatio * rowSpan);
        }

        public static int dpToPixel(int dp)
        {
            var metrics = Resources.System.DisplayMetrics;
            int densityDpi = (int)metrics.DensityDpi;
            // Scales by density against the 160 dpi baseline; at 320 dpi, 10 dp becomes 20 pixels.
            return Convert.ToInt32((dp * densityDpi) / 160.0);

        }


    }
}
