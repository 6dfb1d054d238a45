/*
 * Fills the analytics page from the daily analytics the service sends. The static LoadSummary
 * turns a transferSummary into the 30 and 7-day summaries, the graph's data set and the hints,
 * stores them in static places (clsSystem, analyticsGraphManager, analyticsGraphData) and sets
 * IsAvailable. OnCreateView lays out the page. When data is available, it adds a ctrlLineGraph
 * child fragment, the hint list and the event handlers, then shows the span the main frame has
 * selected. A span change in the main frame reruns setData, the spent/saved buttons flip
 * _isSpentShown, and the graph's OnValueChanged shows the amounts it reports. OnDestroyView
 * removes the span handler.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_AndroidViews;
using x_commonOTOTOiOS;
using draleBex.Data;

namespace draleBex
{
    /// <summary>
    /// Analytics page: the three scores, the spent/saved amounts and graph, and the five totals of
    /// the span chosen with the main frame's 30/7-day buttons, with the service's hints below.
    /// </summary>
    public class frgAnalytics : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// True once the daily analytics of the selected object are loaded; Logout clears it.
        /// </summary>
        public static bool IsAvailable = false;

        /// <summary>
        /// Static, so the main frame can turn the animations off before it opens the search.
        /// </summary>
        public static bool IsAnimateOn = true;

        /// <summary>
        /// Passed to the gauges as their animation duration; setData uses 0 instead when
        /// IsAnimateOn is false.
        /// </summary>
        const int ANIMATION_DURATION = 1000;

        ControlsManager _controlManager;
        View _view;
        ctrlLineGraph _lineGraph;
        /// <summary>
        /// Chooses the series for the graph and the amount labels; it starts on spent for each new
        /// fragment and survives span changes.
        /// </summary>
        bool _isSpentShown = true;

        public frgAnalytics()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.frgAnalytics, container, false);

            addControls();
            setFontsAndSizes();

            // Read only when the view is created; data loaded later does not refresh a view
            // already shown.
            if (IsAvailable)
            {
                _controlManager[Resource.Id.frgAnalytics_layoutComingSoon].Visibility = ViewStates.Gone;
                initGraph();
                initHints();
                registerControlsToEvents();
                setData();
                // The graph fragment is added by the transaction above; its first toggle waits
                // until it has a view.
                _view.Post(() => { showGraph(); });
            }
            else
            {
                // Without data, only the coming-soon layout is shown; the graph, hints and
                // handlers are never set up, so OnDestroyView's removal finds nothing to remove.
                _controlManager[Resource.Id.frgAnalytics_layoutComingSoon].Visibility = ViewStates.Visible;
            }

            return _view;
        }

        public override void OnDestroyView()
        {
            // Mirrors the null check made when subscribing; removing a handler that was never
            // added has no effect.
            if (viewMainFrame.viewMainFrameRef != null)
                viewMainFrame.viewMainFrameRef.OnTimeSpanChange -= timeSpanChanged;
            base.OnDestroyView();
        }

        #region load data

        /// <summary>
        /// Turns the service's daily analytics (newest day first) into the 30 and 7-day summaries,
        /// the graph's data set and the hints. The summaries come first, because the graph reads
        /// the 30-day gauge levels.
        /// </summary>
        public static void LoadSummary(transferSummary summary)
        {
            // Missing analytics count as zero days, so both summaries come out empty and
            // IsAvailable ends false.
            analyticsDaily[] dailies = summary.Analytics == null ? new analyticsDaily[0] : summary.Analytics;

            // The graph manager gets the grid's size as well as the data; the summaries below read
            // its ThirtyDayAnalytics, so it must be loaded first.
            analyticsGraphManager.Instance.LoadAnalyticsData(dailies, clsSystem.LayoutGrid.Width, clsSystem.LayoutGrid.Height);
            // Both summaries index the same 30-day array; only spanDays differs. With 20 days
            // loaded, the 30-day summary takes index 19 and the 7-day summary index 6.
            clsSystem.AnalyticsThirtyDaysSummary = GetSummary(analyticsGraphManager.Instance.ThirtyDayAnalytics, dailies.Length, 30);
            clsSystem.AnalyticsSevenDaysSummary = GetSummary(analyticsGraphManager.Instance.ThirtyDayAnalytics, dailies.Length, 7);

            var rawDataSet = new List<analyticsGraphDataSetEntry>();
            for (int i = 0; i < dailies.Length; i++)
            {
                // Entry i is dated i days before today, e.g. dailies[0] today and dailies[2] the
                // day before yesterday, matching the newest-first order of the service's list.
                rawDataSet.Add(new analyticsGraphDataSetEntry(DateTime.Today.AddDays(-i).ToString("yyyy-MM-dd"), Convert.ToInt32(dailies[i].Spent), Convert.ToInt32(dailies[i].Saved)));
            }
            // The instance is not kept; what counts is its construction from rawDataSet, ahead of
            // setAmounts reading the static ThirtyDaysDataSet and SevenDaysDataSet.
            new analyticsGraphData(rawDataSet);

            var hints = new List<analyticsHint>();
            if (summary.Stories != null)
            {
                for (int i = 0; i < summary.Stories.Count; i++)
                {
                    // Only each story's Message is carried over, with its index in the list as the
                    // hint's first argument.
                    hints.Add(new analyticsHint(i, string.Empty, summary.Stories[i].Message));
                }
            }
            clsSystem.AnalyticsHints = hints;

            // Availability depends on the daily rows alone; stories without days still leave the
            // page on coming soon.
            IsAvailable = dailies.Length > 0;
        }

        /// <summary>
        /// The summary of the newest spanDays days is the period entry of the span's oldest day;
        /// with fewer days loaded, the oldest loaded day's entry. No day gives an empty summary.
        /// </summary>
        public static analyticsSummary GetSummary(graphAnalyticsDaily[] periods, int loadedDays, int spanDays)
        {
            // Worked cases: 30 loaded, span 7 gives index 6; 5 loaded, span 30 gives index 4; 0
            // loaded gives -1 and an empty summary.
            int index = Math.Min(spanDays, loadedDays) - 1;
            if (periods == null || index < 0)
                return new analyticsSummary();

            // The index is never above loadedDays - 1, so this assumes periods holds at least one
            // entry per loaded day.
            graphAnalyticsDaily period = periods[index];
            return new analyticsSummary(period.AvgScoreDisipline, period.AvgScoreProductivity, period.AvgScoreDriving,
                                        period.TotalDistance, GetTimeString(period.TotalDrivingTime), GetTimeString(period.TotalIdleTime),
                                        period.TotalFuel, Convert.ToInt32(period.TotalFuelDrops));
        }

        /// <summary>
        /// Hours as hours and minutes, e.g. 12.5 gives "12:30".
        /// </summary>
        public static string GetTimeString(float hours)
        {
            // Rounded to whole minutes first: 12.5 h gives 750 minutes, so 750 / 60 = 12 and 750 %
            // 60 = 30, shown as "12:30"; 0.999 h rounds to 60 minutes and shows "1:00".
            int minutes = Convert.ToInt32(hours * 60);
            return (minutes / 60).ToString() + ":" + (minutes % 60).ToString("00");
        }

        #endregion

        private void addControls()
        {
            // Made before any Add, and only here, so all later lookups in this fragment go through
            // this one grid manager.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            //gauges: discipline left, driving top, productivity right
            _controlManager.Add(3, 2.5, 2.6, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_gauges_left));
            _controlManager.Add(7, 2.3, 2.6, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_gauges_top));
            _controlManager.Add(11, 2.5, 2.6, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_gauges_right));
            _controlManager.Add(3, 2.4, 1.6, 0.6, ControlsManager.eLayoutOptions.HorizontalCenter, _view.FindViewById(Resource.Id.frgAnalytics_gauges_leftCounter), "bold");
            _controlManager.Add(7, 2.2, 1.6, 0.6, ControlsManager.eLayoutOptions.HorizontalCenter, _view.FindViewById(Resource.Id.frgAnalytics_gauges_topCounter), "bold");
            _controlManager.Add(11, 2.4, 1.6, 0.6, ControlsManager.eLayoutOptions.HorizontalCenter, _view.FindViewById(Resource.Id.frgAnalytics_gauges_rightCounter), "bold");
            _controlManager.Add(3, 3, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_gauges_leftIcon));
            _controlManager.Add(7, 2.8, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_gauges_topIcon));
            _controlManager.Add(11, 3, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_gauges_rightIcon));
            _controlManager.Add(3, 4, 3, 0.5, ControlsManager.eLayoutOptions.HorizontalCenter, _view.FindViewById(Resource.Id.frgAnalytics_gauges_leftText), "regular");
            _controlManager.Add(7, 3.8, 3, 0.5, ControlsManager.eLayoutOptions.HorizontalCenter, _view.FindViewById(Resource.Id.frgAnalytics_gauges_topText), "regular");
            _controlManager.Add(11, 4, 3, 0.5, ControlsManager.eLayoutOptions.HorizontalCenter, _view.FindViewById(Resource.Id.frgAnalytics_gauges_rightText), "regular");

            //spent / saved
            _controlManager.Add(1.5, 4.6, 2.5, 0.7, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_btnSpent), "bold");
            _controlManager.Add(4.2, 4.6, 2.5, 0.7, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_btnSaved), "bold");
            _controlManager.Add(7.2, 4.55, 2.4, 0.4, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_txtSaved), "regular");
            _controlManager.Add(9.6, 4.55, 2.4, 0.4, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_txtSavedAmount), "bold");
            _controlManager.Add(7.2, 4.95, 2.4, 0.4, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_txtExpected), "regular");
            _controlManager.Add(9.6, 4.95, 2.4, 0.4, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_txtExpectedAmount), "bold");

            //graph: ctrlLineGraph draws from its second span down to about 3.7 spans
            _controlManager.Add(1, 5.2, 12, 3.8, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_lineGraph));

            //footer: five columns of 2.4 spans
            _controlManager.Add(1, 9, 12, 1.9, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_footer_background));
            // The first column has a one-line title, so its text2Id is 0 and addFooterColumn skips
            // the second line.
            addFooterColumn(0, Resource.Id.frgAnalytics_footer_firstIcon, Resource.Id.frgAnalytics_footer_firstText1, 0, Resource.Id.frgAnalytics_footer_firstValue);
            addFooterColumn(1, Resource.Id.frgAnalytics_footer_secondIcon, Resource.Id.frgAnalytics_footer_secondText1, Resource.Id.frgAnalytics_footer_secondText2, Resource.Id.frgAnalytics_footer_secondValue);
            addFooterColumn(2, Resource.Id.frgAnalytics_footer_thirdIcon, Resource.Id.frgAnalytics_footer_thirdText1, Resource.Id.frgAnalytics_footer_thirdText2, Resource.Id.frgAnalytics_footer_thirdValue);
            addFooterColumn(3, Resource.Id.frgAnalytics_footer_fourthIcon, Resource.Id.frgAnalytics_footer_fourthText1, Resource.Id.frgAnalytics_footer_fourthText2, Resource.Id.frgAnalytics_footer_fourthValue);
            addFooterColumn(4, Resource.Id.frgAnalytics_footer_fifthIcon, Resource.Id.frgAnalytics_footer_fifthText1, Resource.Id.frgAnalytics_footer_fifthText2, Resource.Id.frgAnalytics_footer_fifthValue);

            //hints
            _controlManager.Add(1, 11, 12, 4, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_recyclerView));

            //no data yet
            _controlManager.Add(1, 1, 12, 10, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_layoutComingSoon));
            _controlManager.Add(7, 4, 3, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAnalytics_imgComingSoon));
            _controlManager.Add(1, 6, 12, 1, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAnalytics_txtComingSoon), "regular");

            _controlManager.ImageView(Resource.Id.frgAnalytics_gauges_leftIcon).SetImageBitmap(sBitmap.img_discipline);
            _controlManager.ImageView(Resource.Id.frgAnalytics_gauges_topIcon).SetImageBitmap(sBitmap.img_dirivig);
            _controlManager.ImageView(Resource.Id.frgAnalytics_gauges_rightIcon).SetImageBitmap(sBitmap.img_productivity);
            _controlManager.ImageView(Resource.Id.frgAnalytics_footer_firstIcon).SetImageBitmap(sBitmap.img_distance);
            _controlManager.ImageView(Resource.Id.frgAnalytics_footer_secondIcon).SetImageBitmap(sBitmap.img_driving_time);
            _controlManager.ImageView(Resource.Id.frgAnalytics_footer_thirdIcon).SetImageBitmap(sBitmap.img_Idle_time);
            _controlManager.ImageView(Resource.Id.frgAnalytics_footer_fourthIcon).SetImageBitmap(sBitmap.img_fuel_pump);
            _controlManager.ImageView(Resource.Id.frgAnalytics_footer_fifthIcon).SetImageBitmap(sBitmap.img_fuel_drop_warning);
            _controlManager.ImageView(Resource.Id.frgAnalytics_imgComingSoon).SetImageBitmap(sBitmap.img_coming_soon);

            _controlManager[Resource.Id.frgAnalytics_footer_background].SetBackgroundColor(sColor.talnotec_backgoundGrey);
            _controlManager.TextView(Resource.Id.frgAnalytics_txtComingSoon).Gravity = GravityFlags.Center;
        }

        /// <summary>
        /// One footer column: icon, a title of one or two lines (text2Id 0 for one) and the value.
        /// </summary>
        private void addFooterColumn(int column, int iconId, int text1Id, int text2Id, int valueId)
        {
            // Columns start 2.4 spans apart: x = 1, 3.4, 5.8, 8.2 and 10.6, together 12 spans
            // wide, with each icon centred at x + 1.2.
            double x = 1 + column * 2.4;
            _controlManager.Add(x + 1.2, 9.35, 0.5, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(iconId));
            _controlManager.Add(x, 9.65, 2.4, 0.35, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(text1Id), "footer");
            if (text2Id != 0)
                _controlManager.Add(x, 9.95, 2.4, 0.35, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(text2Id), "footer");
            _controlManager.Add(x, 10.3, 2.4, 0.5, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(valueId), "footerValue");
        }

        private void setFontsAndSizes()
        {
            // Tags set in addControls connect each text view to one typeface and one size.
            _controlManager.SetFont("bold", sTypeface.FontBold);
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            _controlManager.SetFont("footer", sTypeface.FontRegular);
            _controlManager.SetFont("footerValue", sTypeface.FontBold);

            _controlManager.SetFontSizeByTag("bold", sTypeface.SizeHeight030);
            _controlManager.SetFontSizeByTag("regular", sTypeface.SizeHeight027);
            _controlManager.SetFontSizeByTag("footer", sTypeface.SizeHeight020);
            _controlManager.SetFontSizeByTag("footerValue", sTypeface.SizeHeight030);

            // GetControls returns the views tagged "footer"; the casts rely on only text views
            // having that tag.
            foreach (View control in _controlManager.GetControls("footer"))
            {
                ((TextView)control).Gravity = GravityFlags.Center;
                ((TextView)control).SetTextColor(sColor.talnotec_melowBlack);
            }
            foreach (View control in _controlManager.GetControls("footerValue"))
            {
                ((TextView)control).Gravity = GravityFlags.Center;
                ((TextView)control).SetTextColor(sColor.talnotec_green);
            }
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_leftCounter).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_topCounter).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_rightCounter).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_leftText).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_topText).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_rightText).Gravity = GravityFlags.Center;
        }

        private void initGraph()
        {
            // IsAnimateOn is read once here; changing it later does not affect a graph already
            // created.
            _lineGraph = new ctrlLineGraph(IsAnimateOn);
            _lineGraph.OnValueChanged += lineGraph_OnValueChanged;
            // The child fragment manager ties the graph's lifetime to this fragment's, since it
            // lives inside this fragment's view.
            Android.Support.V4.App.FragmentTransaction transaction = ChildFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.frgAnalytics_lineGraph, _lineGraph);
            transaction.Commit();
        }

        private void initHints()
        {
            var hintRows = new List<AbstractCellData>();
            // Reads the hints exactly as LoadSummary last stored them; the list is built once per
            // view.
            foreach (analyticsHint hint in clsSystem.AnalyticsHints)
            {
                hintRows.Add(new cellHint(this, hint.Hint, null, sColor.my_white, sColor.my_backgroundGrey));
            }

            RecyclerView recyclerView = _view.FindViewById<RecyclerView>(Resource.Id.frgAnalytics_recyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(_view.Context));
            // Nested scrolling is turned off so the hint list scrolls together with its parent
            // instead of on its own.
            recyclerView.NestedScrollingEnabled = false;
            recyclerView.SetAdapter(new CellAdapter(hintRows, clsSystem.LayoutGrid));
        }

        private void registerControlsToEvents()
        {
            _controlManager.Button(Resource.Id.frgAnalytics_btnSpent).Click += Clicked_Spent;
            _controlManager.Button(Resource.Id.frgAnalytics_btnSaved).Click += Clicked_Saved;
            // Subscribed only when the main frame exists; otherwise span changes never reach this
            // page.
            if (viewMainFrame.viewMainFrameRef != null)
                viewMainFrame.viewMainFrameRef.OnTimeSpanChange += timeSpanChanged;
        }

        /// <summary>
        /// Both buttons only flip the series and redraw; the gauges and footer stay as they are.
        /// </summary>
        private void Clicked_Spent(object sender, EventArgs e)
        {
            _isSpentShown = true;
            showGraph();
            setAmounts();
        }

        private void Clicked_Saved(object sender, EventArgs e)
        {
            _isSpentShown = false;
            showGraph();
            setAmounts();
        }

        /// <summary>
        /// The event args are not read; setData takes the span from viewMainFrame.TimeSpan.
        /// </summary>
        private void timeSpanChanged(object sender, viewMainFrameTimeSpanChange e)
        {
            setData();
        }

        /// <summary>
        /// Shows the values reported by the graph, labelled by the currently chosen series.
        /// </summary>
        private void lineGraph_OnValueChanged(object sender, GraphEventsArgs e)
        {
            showAmounts(e.MainValue, e.SecondaryValue);
        }

        /// <summary>
        /// Shows everything for the span the main frame has selected.
        /// </summary>
        private void setData()
        {
            bool isThirty = viewMainFrame.TimeSpan == viewMainFrame.eTimeSpan.thirty;
            analyticsSummary summary = isThirty ? clsSystem.AnalyticsThirtyDaysSummary : clsSystem.AnalyticsSevenDaysSummary;
            // A duration of 0 lets the gauges take their new level without animating.
            int duration = IsAnimateOn ? ANIMATION_DURATION : 0;

            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgAnalytics_gauges_left).SetLevel(summary.LeftGaugeLevel, duration);
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgAnalytics_gauges_top).SetLevel(summary.TopGaugeLevel, duration);
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgAnalytics_gauges_right).SetLevel(summary.RightGaugeLevel, duration);
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_leftCounter).Text = summary.LeftGaugeLevel.ToString();
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_topCounter).Text = summary.TopGaugeLevel.ToString();
            _controlManager.TextView(Resource.Id.frgAnalytics_gauges_rightCounter).Text = summary.RightGaugeLevel.ToString();

            // The "0" format rounds to a whole number, e.g. 123.6 shows as "124".
            _controlManager.TextView(Resource.Id.frgAnalytics_footer_firstValue).Text = summary.FirstFooterValue.ToString("0");
            _controlManager.TextView(Resource.Id.frgAnalytics_footer_secondValue).Text = summary.SecondFooterValue;
            _controlManager.TextView(Resource.Id.frgAnalytics_footer_thirdValue).Text = summary.ThirdFooterValue;
            _controlManager.TextView(Resource.Id.frgAnalytics_footer_fourthValue).Text = summary.FourthFooterValue.ToString("0");
            _controlManager.TextView(Resource.Id.frgAnalytics_footer_fifthValue).Text = summary.FifthFooterValue.ToString();

            showGraph();
            setAmounts();
        }

        private void showGraph()
        {
            bool isThirty = viewMainFrame.TimeSpan == viewMainFrame.eTimeSpan.thirty;
            // The four combinations: spent with 30 days gives spent30, spent with 7 days spent7,
            // and saved likewise gives saved30 or saved7.
            _lineGraph.Toggle(_isSpentShown ? (isThirty ? eToggleGraphs.spent30 : eToggleGraphs.spent7) : (isThirty ? eToggleGraphs.saved30 : eToggleGraphs.saved7));

            // The chosen series' button turns green and the other grey.
            _controlManager.Button(Resource.Id.frgAnalytics_btnSpent).SetBackgroundColor(_isSpentShown ? sColor.talnotec_green : sColor.my_backgroundGrey);
            _controlManager.Button(Resource.Id.frgAnalytics_btnSaved).SetBackgroundColor(_isSpentShown ? sColor.my_backgroundGrey : sColor.talnotec_green);
        }

        /// <summary>
        /// The span's totals are the graph's newest point: the sums of the last 30 or 7 days.
        /// </summary>
        private void setAmounts()
        {
            bool isThirty = viewMainFrame.TimeSpan == viewMainFrame.eTimeSpan.thirty;
            // Both lists are static, filled when LoadSummary built the graph data.
            List<analyticsGraphPoint> points = isThirty ? analyticsGraphData.ThirtyDaysDataSet : analyticsGraphData.SevenDaysDataSet;
            // Without points, both amounts show 0.
            if (points == null || points.Count == 0)
                showAmounts(0, 0);
            else
                showAmounts(points[points.Count - 1].MainValue, points[points.Count - 1].SecondaryValue);
        }

        /// <summary>
        /// The chosen amount, spent or saved, and what would have been spent without the saving.
        /// </summary>
        private void showAmounts(int spent, int saved)
        {
            _controlManager.TextView(Resource.Id.frgAnalytics_txtSaved).Text = _isSpentShown ? "Spent" : "Saved";
            _controlManager.TextView(Resource.Id.frgAnalytics_txtSavedAmount).Text = (_isSpentShown ? spent : saved).ToString();
            // Expected is spent plus saved whichever series is shown: spent 120 and saved 30 show
            // 150.
            _controlManager.TextView(Resource.Id.frgAnalytics_txtExpectedAmount).Text = (spent + saved).ToString();
        }
    }
}
