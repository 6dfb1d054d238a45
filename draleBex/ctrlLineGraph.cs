/*
 * Shows one of four prepared graph bitmaps inside a horizontal scroll view, under a fixed
 * highlight area whose two edge dots follow the graph line as the user scrolls. OnCreateView takes
 * the point lists and x steps from the static Data.analyticsGraphData. It then places the views on
 * the shared layout grid, reads back their pixel sizes and puts the dots at the first and last
 * points. On each scroll, the area's pixel edges are snapped to the current graph's x step, the
 * matching points are looked up by CoordinateX, and the dots are moved to those points' y
 * coordinates. _currentGraph selects the bitmap, point list, x step, label format, and whether the
 * main or secondary y is used, so nearly every method reads it. Toggle switches graphs once the
 * view exists and replays the scroll handler, so the dots, labels and OnValueChanged listeners
 * follow the new graph.
 */
using x_Android;
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Graphics.Drawables;
using static draleBex.Data.analyticsGraphData;
using static x_Android.ControlsManager;
using Android.Animation;
using System.Linq;

namespace draleBex
{

    public class ctrlLineGraph : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Starts at the enum's default value and changes only through Toggle; Toggle's default
        /// case swaps the bitmap without changing this field.
        /// </summary>
        eToggleGraphs _currentGraph;
        /// <summary>
        /// Pixel sizes filled by initSizes from the views' layout parameters; they stay 0 until
        /// OnCreateView has run.
        /// </summary>
        int _graphImgWidth;
        int _leftMarginArea;
        int _areaWidth;
        /// <summary>
        /// Half the dot's height, used to centre a dot on a y coordinate; integer division drops
        /// the odd pixel, so a height of 35 gives 17.
        /// </summary>
        int _dotMidSize;
        int _topScrollMargin;
        int _scrollSpan;
        int _imgHeight;

        /// <summary>
        /// Raised from the scroll handler for real scrolls and for Toggle's replay, and only when
        /// the current list has points.
        /// </summary>
        public event EventHandler<GraphEventsArgs> OnValueChanged;
        ControlsManager _controlManager;
        View _view;

        public List<Data.analyticsGraphPoint> ThirtyDaysDataSet { get; set; }
        public List<Data.analyticsGraphPoint> SevenDaysDataSet { get; set; }


        /// <summary>
        /// Snap steps for the 7-day and 30-day graphs; getNearestWholeMultiple rounds area edges to
        /// multiples of these, and the results are then matched against CoordinateX.
        /// </summary>
        int _sevenDaysXStep;
        int _thirtyDaysXStep;

        /// <summary>
        /// Turned off only through the bool constructor; it gates both the first full scroll to the
        /// right and the scale animation.
        /// </summary>
        bool _isAnimateOn = true;

        /// <summary>
        /// Grid units, not pixels: clsSystem.LayoutGrid turns them into sizes in addControls. The
        /// area is 3 units wide, starting at x 5.5, and the bitmap is 33 units wide, starting at x
        /// 1.
        /// </summary>
        public static readonly double GRAPH_AREA_WIDTH = 3;
        public static readonly double GRAPH_AREA_LEFT_MARGIN = 5.5;
        public static readonly double GRAPH_BITMAP_WIDTH = 33;
        public static readonly double GRAPH_BITMAP_HEIGHT = 1.1;

        public static readonly double LOWER_NORMALIZING_GRAPH_BOUND = 0.2;
        public static readonly double UPPER_NORMALIZING_GRAPH_BOUND = 0.8;


        /// <summary>
        /// The framework recreates fragments through this parameterless constructor, so a recreated
        /// instance has animation on.
        /// </summary>
        public ctrlLineGraph() { }

        public ctrlLineGraph(bool shouldAnimate)
        {
            _isAnimateOn = shouldAnimate;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without attaching; the fragment manager adds the returned view to container
            // itself.
            _view = inflater.Inflate(Resource.Layout.trx_linegraph, container, false);

            ThirtyDaysDataSet = Data.analyticsGraphData.ThirtyDaysDataSet;
            SevenDaysDataSet = Data.analyticsGraphData.SevenDaysDataSet;

            _thirtyDaysXStep = Data.analyticsGraphData.XStep30DaysTimeSpan;
            _sevenDaysXStep = Data.analyticsGraphData.XStep7DaysTimeSpan;

            // Order matters here. addControls creates _controlManager, which the label, size and
            // dot steps all read through. initSizes must run before initScrollAndDotPosition,
            // because dot margins use _dotMidSize and _topScrollMargin.
            addControls();

            loadScalesTextLabels();

            initSizes();

            // The first bitmap shown is always the 30-day spent graph, whatever _currentGraph
            // holds.
            _controlManager.ImageView(Resource.Id.graphImg).SetImageBitmap(Data.analyticsGraphData.SpentThirtyBitmap);

            // Puts the dots on the first and last points. When the queued full scroll below
            // changes the scroll position, the scroll handler moves the dots again, this time to
            // the points at the area's edges.
            initScrollAndDotPosition();

            HorizontalScrollView scrollview = (HorizontalScrollView)_controlManager[Resource.Id.graphScrollingView];

            scrollview.ScrollChange += Scrollview_OnScrollChange;

            // Post runs this after OnCreateView has returned and the view is attached, so the
            // scroll view has content to scroll across.
            _view.Post(() =>
            {
                if (_isAnimateOn)
                    scrollview.FullScroll(FocusSearchDirection.Right);

                Animate();
            });

            return _view;
        }

        public void Toggle(eToggleGraphs toGraph)
        {

            // A call made before OnCreateView finds no controls and is dropped, and the graph
            // choice is lost with it.
            if (_controlManager == null)
                return;

            switch (toGraph)
            {
                case eToggleGraphs.spent30:
                    _controlManager.ImageView(Resource.Id.graphImg).SetImageBitmap(Data.analyticsGraphData.SpentThirtyBitmap);
                    _currentGraph = eToggleGraphs.spent30;
                    break;

                case eToggleGraphs.spent7:
                    _controlManager.ImageView(Resource.Id.graphImg).SetImageBitmap(Data.analyticsGraphData.SpentSevenBitmap);
                    _currentGraph = eToggleGraphs.spent7;
                    break;

                case eToggleGraphs.saved30:
                    _controlManager.ImageView(Resource.Id.graphImg).SetImageBitmap(Data.analyticsGraphData.SavedThirtyBitmap);
                    _currentGraph = eToggleGraphs.saved30;
                    break;

                case eToggleGraphs.saved7:
                    _controlManager.ImageView(Resource.Id.graphImg).SetImageBitmap(Data.analyticsGraphData.SavedSevenBitmap);
                    _currentGraph = eToggleGraphs.saved7;
                    break;
                // An unknown value shows the 30-day spent bitmap but keeps the previous
                // _currentGraph, so the dots and labels still follow the old graph.
                default:
                    _controlManager.ImageView(Resource.Id.graphImg).SetImageBitmap(Data.analyticsGraphData.SpentThirtyBitmap);
                    break;
            }

            // The dots and the listeners take the new graph's values at the area's edges where the
            // scroll view stands now.
            HorizontalScrollView scrollview = (HorizontalScrollView)_controlManager[Resource.Id.graphScrollingView];
            Scrollview_OnScrollChange(scrollview, new View.ScrollChangeEventArgs(scrollview, scrollview.ScrollX, scrollview.ScrollY, scrollview.ScrollX, scrollview.ScrollY));

            // The labels depend on _currentGraph, so they are reloaded only after the switch above
            // has set it.
            loadScalesTextLabels();

            Animate();
        }

        public void Animate()
        {
            if (_isAnimateOn)
            {
                // Replays a 1000 ms scale-from-top animation on the bitmap; it needs _view and
                // _controlManager from OnCreateView.
                Android.Views.Animations.Animation animation = AnimationManager.Scale_From_Top(_view.Context, 1000);
                _controlManager[Resource.Id.graphImg].StartAnimation(animation);
            }
        }

        private void addControls()
        {
            // Every value passed to Add is in units of the shared clsSystem.LayoutGrid; the scroll
            // view is registered first, without a placement.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);


            _controlManager.Add(_view.FindViewById(Resource.Id.graphScrollingView));

            // The area frame and both boundaries share a height of 1.1. The right boundary at 8.45
            // plus its 0.05 width ends at 8.5, which is the frame's right edge (5.5 + 3). Moving
            // or resizing the area means changing these literals together with
            // GRAPH_AREA_LEFT_MARGIN and GRAPH_AREA_WIDTH.
            _controlManager.Add(GRAPH_AREA_LEFT_MARGIN, 2, GRAPH_AREA_WIDTH, 1.1, ControlsManager.eLayoutOptions.ConstWidth, _view.FindViewById(Resource.Id.rowFrameLayout));
            _controlManager.Add(1, 2, GRAPH_BITMAP_WIDTH, GRAPH_BITMAP_HEIGHT, ControlsManager.eLayoutOptions.ConstWidth, _view.FindViewById(Resource.Id.graphImg));
            _controlManager.Add(5.5, 2, 0.05, 1.1, ControlsManager.eLayoutOptions.ConstWidth, _view.FindViewById(Resource.Id.leftAreaBoundary));
            _controlManager.Add(8.45, 2, 0.05, 1.1, ControlsManager.eLayoutOptions.ConstWidth, _view.FindViewById(Resource.Id.rightAreaBoundary));

            // Each dot's x is its boundary's x plus 0.025, which is half the boundary's width.
            _controlManager.Add(8.475, 2, 0.35, ControlsManager.eLayoutOptions.ConstAll, _view.FindViewById(Resource.Id.rightAreaDot));
            _controlManager.Add(5.525, 2, 0.35, ControlsManager.eLayoutOptions.ConstAll, _view.FindViewById(Resource.Id.leftAreaDot));

            // Nine date labels, 2.95 units apart, the same spacing as the two boundaries, starting
            // under the left boundary; loadScalesTextLabels fills them from right to left.
            _controlManager.Add(5.5, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel0));

            _controlManager.Add(8.45, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel1));

            _controlManager.Add(11.4, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel2));

            _controlManager.Add(14.35, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel3));

            _controlManager.Add(17.3, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel4));

            _controlManager.Add(20.25, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel5));

            _controlManager.Add(23.2, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel6));

            _controlManager.Add(26.15, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel7));

            _controlManager.Add(29.1, 3.25, 1.3, 0.4, ControlsManager.eLayoutOptions.ConstHeight, _view.FindViewById(Resource.Id.graphDateLabel8));

            // The two dots get oval backgrounds that differ only in the second colour passed.
            _controlManager[Resource.Id.leftAreaDot].Background = clsSystem.getOvalBackground(x_Android.sColor.talnotec_darkGreen, x_Android.sColor.talnotec_darkGreen);
            _controlManager[Resource.Id.rightAreaDot].Background = clsSystem.getOvalBackground(x_Android.sColor.talnotec_darkGreen, x_Android.sColor.talnotec_green);
        }

        private void initSizes()
        {
            // Reads layout parameters rather than measured sizes, so the values exist before the
            // first layout pass. rowFrameLayout supplies the area's left margin, width and top
            // margin in pixels.
            _graphImgWidth = _controlManager[Resource.Id.graphImg].LayoutParameters.Width;
            _leftMarginArea = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.rowFrameLayout].LayoutParameters).LeftMargin;
            _areaWidth = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.rowFrameLayout].LayoutParameters).Width;
            _dotMidSize = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.rightAreaDot].LayoutParameters).Height / 2;
            _topScrollMargin = ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.rowFrameLayout].LayoutParameters).TopMargin;
            _imgHeight = ((RelativeLayout.LayoutParams)_controlManager[Resource.Id.graphImg].LayoutParameters).Height;
            _scrollSpan = _graphImgWidth - _leftMarginArea * 2 - _areaWidth;
        }

        /// <summary>
        /// Before any scroll, the left dot goes to the first point and the right dot to the last;
        /// an empty list leaves both dots where the layout put them.
        /// </summary>
        private void initScrollAndDotPosition()
        {

            List<Data.analyticsGraphPoint> sourceList = getCurrentPoinList();

            if (sourceList.Count == 0)
                return;

            // Spent graphs use CoordinateYMainValue and saved graphs use
            // CoordinateYSecondaryValue, the same split the scroll handler makes.
            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.leftAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[0].CoordinateYMainValue);
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.rightAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[sourceList.Count - 1].CoordinateYMainValue);
                    break;

                case eToggleGraphs.spent7:
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.leftAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[0].CoordinateYMainValue);
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.rightAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[sourceList.Count - 1].CoordinateYMainValue);
                    break;

                case eToggleGraphs.saved30:
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.leftAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[0].CoordinateYSecondaryValue);
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.rightAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[sourceList.Count - 1].CoordinateYSecondaryValue);
                    break;

                case eToggleGraphs.saved7:
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.leftAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[0].CoordinateYSecondaryValue);
                    ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.rightAreaDot].LayoutParameters).TopMargin = dotTopMarginByCoordinate(sourceList[sourceList.Count - 1].CoordinateYSecondaryValue);
                    break;
            }

            // Changing a margin on existing layout parameters does not relayout the view by
            // itself, so both dots request a layout.
            _controlManager[Resource.Id.leftAreaDot].RequestLayout();
            _controlManager[Resource.Id.rightAreaDot].RequestLayout();
        }

        private void loadScalesTextLabels()
        {
            // Label8, the rightmost, gets step 0 (now) and label0 gets step 8. For 30-day graphs
            // each label steps back one month, shown as a month abbreviation. For 7-day graphs
            // each label steps back one week, shown as day/month, so label1 shows the date 49 days
            // back.
            if (_currentGraph == eToggleGraphs.saved30 || _currentGraph == eToggleGraphs.spent30)
            {
                _controlManager.TextView(Resource.Id.graphDateLabel8).Text = getDate(true, 0);
                _controlManager.TextView(Resource.Id.graphDateLabel7).Text = getDate(true, 1);
                _controlManager.TextView(Resource.Id.graphDateLabel6).Text = getDate(true, 2);
                _controlManager.TextView(Resource.Id.graphDateLabel5).Text = getDate(true, 3);
                _controlManager.TextView(Resource.Id.graphDateLabel4).Text = getDate(true, 4);
                _controlManager.TextView(Resource.Id.graphDateLabel3).Text = getDate(true, 5);
                _controlManager.TextView(Resource.Id.graphDateLabel2).Text = getDate(true, 6);
                _controlManager.TextView(Resource.Id.graphDateLabel1).Text = getDate(true, 7);
                _controlManager.TextView(Resource.Id.graphDateLabel0).Text = getDate(true, 8);
            }
            else
            {
                _controlManager.TextView(Resource.Id.graphDateLabel8).Text = getDate(false, 0);
                _controlManager.TextView(Resource.Id.graphDateLabel7).Text = getDate(false, 1);
                _controlManager.TextView(Resource.Id.graphDateLabel6).Text = getDate(false, 2);
                _controlManager.TextView(Resource.Id.graphDateLabel5).Text = getDate(false, 3);
                _controlManager.TextView(Resource.Id.graphDateLabel4).Text = getDate(false, 4);
                _controlManager.TextView(Resource.Id.graphDateLabel3).Text = getDate(false, 5);
                _controlManager.TextView(Resource.Id.graphDateLabel2).Text = getDate(false, 6);
                _controlManager.TextView(Resource.Id.graphDateLabel1).Text = getDate(false, 7);
                _controlManager.TextView(Resource.Id.graphDateLabel0).Text = getDate(false, 8);
            }
        }

        private string getDate(bool isThirty, int scaleIndex)
        {
            // DateTime.Now is read on every call, so the labels follow the device clock at load
            // time; "MMM" gives the current culture's month abbreviation.
            DateTime currentDate = DateTime.Now;
            if (isThirty)
            {
                return currentDate.AddMonths(-1 * scaleIndex).ToString("MMM");
            }
            else
            {
                return currentDate.AddDays(-7 * scaleIndex).ToString("dd") + "/" + currentDate.AddDays(-7 * scaleIndex).ToString("MM");
            }
        }

        /// <summary>
        /// Snaps a pixel x to leftMargin + k × step for the current graph's step, with k at least 1
        /// for positive input. With a left margin of 100 and a step of 40: 175 gives 75 / 40 =
        /// 1.875, rounded to 2, so 180; 110 gives 0.25, rounded to 0, raised to 1, so 140.
        /// </summary>
        private int getNearestWholeMultiple(int input)
        {
            int period = 0;

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    period = _thirtyDaysXStep;
                    break;

                case eToggleGraphs.spent7:
                    period = _sevenDaysXStep;
                    break;

                case eToggleGraphs.saved30:
                    period = _thirtyDaysXStep;
                    break;

                case eToggleGraphs.saved7:
                    period = _sevenDaysXStep;
                    break;
            }

            // Math.Round rounds halves to even. With a step of 40, an offset of 60 (1.5) gives 2,
            // but an offset of 20 (0.5) gives 0, which the next check raises to 1 only when the
            // input is above zero.
            double nearest = Math.Round((input - _leftMarginArea) / (double)period);

            if (nearest == 0 && input > 0)
                nearest++;

            // Cast back to whole pixels; this is the value matched against CoordinateX.
            nearest = (int)(nearest * period + _leftMarginArea);

            return (int)nearest;
        }

        /// <summary>
        /// Returns the list for the current graph, or a new empty list for an unknown value, so
        /// callers stop at their Count check.
        /// </summary>
        private List<Data.analyticsGraphPoint> getCurrentPoinList()
        {

            List<Data.analyticsGraphPoint> sourceList = new List<Data.analyticsGraphPoint>();

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    sourceList = ThirtyDaysDataSet;
                    break;

                case eToggleGraphs.spent7:
                    sourceList = SevenDaysDataSet;
                    break;

                case eToggleGraphs.saved30:
                    sourceList = ThirtyDaysDataSet;
                    break;

                case eToggleGraphs.saved7:
                    sourceList = SevenDaysDataSet;
                    break;

                default:
                    return sourceList;
            }

            return sourceList;
        }

        /// <summary>
        /// Top margin that centres the dot on y, shifted by the area's top margin: y 120, half-size
        /// 17 and top margin 30 give 133.
        /// </summary>
        private int dotTopMarginByCoordinate(int coordinateY)
        {
            return coordinateY - _dotMidSize + _topScrollMargin;
        }

        /// <summary>
        /// Handles both real scrolls and Toggle's replay; only e.ScrollX is read.
        /// </summary>
        private void Scrollview_OnScrollChange(object sender, View.ScrollChangeEventArgs e)
        {

            // With an empty list, no dot moves and no event is raised.
            List<Data.analyticsGraphPoint> sourceList = getCurrentPoinList();

            if (sourceList.Count == 0)
                return;

            List<int> xCoordinates = sourceList.Select(x => x.CoordinateX).ToList();

            int scrollViewPosition = e.ScrollX;

            // ScrollX plus the area's left margin gives the area's edges in the bitmap's own
            // pixels, where CoordinateX lives: a scroll of 300, a margin of 100 and a width of 60
            // give edges at 400 and 460.
            int areaLeft = scrollViewPosition + _leftMarginArea;
            int areaRight = scrollViewPosition + _leftMarginArea + _areaWidth;

            // The right edge is handled first. With a step of 40 and a margin of 100, an edge at
            // 460 snaps to 460 (9 steps) and is found directly when a point has that CoordinateX.
            int roundedX1 = getNearestWholeMultiple(areaRight);

            // Find the nearest point in data set to the RIGHT edge of the AREA
            Data.analyticsGraphPoint rightSidePoint = sourceList.FirstOrDefault(p => p.CoordinateX == roundedX1);

            if (rightSidePoint == null)
            {
                // BinarySearch gives ~insertionIndex when there is no match, so Abs(...)-1 becomes
                // the insertion index, the first point right of the target. This relies on xCoordinates being
                // sorted ascending.
                var indexOfClosehestItem = Math.Abs(xCoordinates.BinarySearch(roundedX1)) - 1;

                // Beyond the last point, the index equals Count, so a new analyticsGraphPoint() is
                // used, and its values go to the dot and to the event.
                if (indexOfClosehestItem >= 0 && indexOfClosehestItem < sourceList.Count)
                    rightSidePoint = sourceList[indexOfClosehestItem];
                else
                    rightSidePoint = new Data.analyticsGraphPoint();
            }

            // Stays 0 for an unknown graph value, which gives the dot a top margin of zero.
            int rightMarginSide = 0;

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    rightMarginSide = dotTopMarginByCoordinate(rightSidePoint.CoordinateYMainValue);
                    break;
                case eToggleGraphs.spent7:
                    rightMarginSide = dotTopMarginByCoordinate(rightSidePoint.CoordinateYMainValue);
                    break;
                case eToggleGraphs.saved30:
                    rightMarginSide = dotTopMarginByCoordinate(rightSidePoint.CoordinateYSecondaryValue);
                    break;
                case eToggleGraphs.saved7:
                    rightMarginSide = dotTopMarginByCoordinate(rightSidePoint.CoordinateYSecondaryValue);
                    break;
            }

            ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.rightAreaDot].LayoutParameters).TopMargin = rightMarginSide;
            _controlManager[Resource.Id.rightAreaDot].RequestLayout();

            // The left edge gets the same snap, lookup and fallback as the right edge.
            int roundedX0 = getNearestWholeMultiple(areaLeft);

            // Find the nearest point in data set to the LEFT edge of the AREA
            Data.analyticsGraphPoint leftSidePoint = sourceList.FirstOrDefault(p => p.CoordinateX == roundedX0);

            if (leftSidePoint == null)
            {
                var indexOfClosehestItem = Math.Abs(xCoordinates.BinarySearch(roundedX0)) - 1;

                if (indexOfClosehestItem >= 0 && indexOfClosehestItem < sourceList.Count)
                    leftSidePoint = sourceList[indexOfClosehestItem];
                else
                    leftSidePoint = new Data.analyticsGraphPoint();
            }

            int leftMarginSide = 0;

            switch (_currentGraph)
            {
                case eToggleGraphs.spent30:
                    leftMarginSide = dotTopMarginByCoordinate(leftSidePoint.CoordinateYMainValue);
                    break;
                case eToggleGraphs.spent7:
                    leftMarginSide = dotTopMarginByCoordinate(leftSidePoint.CoordinateYMainValue);
                    break;
                case eToggleGraphs.saved30:
                    leftMarginSide = dotTopMarginByCoordinate(leftSidePoint.CoordinateYSecondaryValue);
                    break;
                case eToggleGraphs.saved7:
                    leftMarginSide = dotTopMarginByCoordinate(leftSidePoint.CoordinateYSecondaryValue);
                    break;
            }

            ((RelativeLayout.MarginLayoutParams)_controlManager[Resource.Id.leftAreaDot].LayoutParameters).TopMargin = leftMarginSide;
            _controlManager[Resource.Id.leftAreaDot].RequestLayout();

            // Listeners hear only about the right-edge point; the left point only moves its dot.
            OnValueChanged?.Invoke(this, new GraphEventsArgs(rightSidePoint.MainValue, rightSidePoint.SecondaryValue, rightSidePoint, _currentGraph));

        }
    }
}
