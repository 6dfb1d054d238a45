/*
 * Runs a portrait search screen that filters a tree of fleets, groups and units and shows it in a
 * RecyclerView. The rows come from pelrivanTreeManager.DynamicList, rebuilt through
 * RefreshListData from the query text and three status filters. The filters are static, so they
 * outlive each activity instance. Tapping a group or fleet row collapses or expands it and sends
 * the matching range change to the adapter. Tapping a unit selects it, fetches live data and opens
 * viewMainFrame. While the screen is visible, scrolling and the shared live timer report the
 * visible row IDs and keep the "zone > fleet" header up to date.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;

using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using x_Android;
using x_commonOTOTOiOS;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;
using Android.Views.Animations;
using Android.Text;
using Xamarin.Essentials;
using Color = Android.Graphics.Color;
using Android.Webkit;
using x_coreOTOTOiOS;
using x_coreCustomerSuccess;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Animation;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Text.Method;
using Android.Util;
using Android.Views.InputMethods;

namespace draleBex
{
    /// <summary>
    /// NoHistory keeps this activity out of the back stack, so back navigation starts viewMainFrame
    /// itself. Static fields carry the query, filters and scroll position into the next instance.
    /// </summary>
    [Activity(Label = "viewSearch", Theme = "@style/Hamburger", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    class viewSearch : AppCompatActivity, View.IOnKeyListener
    {
        /// <summary>
        /// Owns every view placed on the layout grid. The views are looked up through it by
        /// resource id, and the overlay controls are grouped under the "filters" tag.
        /// </summary>
        private ControlsManager _controlManager;
        private RecyclerView _recView;
        private viewSeachAdapter _adapter;
        private LinearLayoutManager _layoutManager;
        /// <summary>
        /// Set when the query editor gets a focus change and cleared when showKeyboard(false) hides
        /// the keyboard.
        /// </summary>
        private bool _isSerchQueryEditTextFocused;
        /// <summary>
        /// Re-entrancy guard for the async updateVisibleItems, so overlapping scroll and timer
        /// calls send only one request at a time.
        /// </summary>
        private bool _cuttentlyUpdatingVisibleItems;
        private bool _isTreeCollapsed;
        /// <summary>
        /// The three status filters are passed to RefreshDynamicTreeList. filterIfNeeded keeps at
        /// least one of them true.
        /// </summary>
        private static bool _includeActiveUnits = true;
        private static bool _includeOffUnits = true;
        private static bool _includeDisconnectedUnits = true;
        /// <summary>
        /// Set true in OnResume and false in OnPause, so other code can check whether the search
        /// screen is on screen.
        /// </summary>
        public static BoolWraper isVisible = new BoolWraper();
        /// <summary>
        /// Lower-cased text of the query editor, stored by FilterList and reused on every list
        /// rebuild, including the one in initRecyclerview.
        /// </summary>
        static public string CurrentQuery { get; set; } = string.Empty;
        /// <summary>
        /// Set from CustomerSucess.getStringTimeStamp each time the live timer reaches tick 9 and
        /// the visible rows are sent.
        /// </summary>
        public static string LastVisibleTimeStamp = string.Empty;

        /// <summary>
        /// Static guard that drops item taps while an earlier tap is still awaiting its network and
        /// database calls.
        /// </summary>
        public static bool ProccessingItemClick { get; set; } = false;
        /// <summary>
        /// Time of the last scroll event that was let through. _recView_ScrollChange uses it to
        /// throttle visible-item updates.
        /// </summary>
        private DateTime _lastTimeStamp = DateTime.Now;
        public static bool _IsFirstTime = true;
        /// <summary>
        /// First visible row saved in OnPause and scrolled to in OnCreate, so a new instance
        /// reopens at the same place.
        /// </summary>
        public static int _scrollPosition = 0;

        /// <summary>
        /// Turns all three status filters back on. Because they are static, this is the only way to
        /// clear them between instances.
        /// </summary>
        public static void ResetFilters()
        {
            _includeActiveUnits = true;
            _includeOffUnits = true;
            _includeDisconnectedUnits = true;
        }

        /// <summary>
        /// The order of steps matters. addControls must fill _controlManager and _recView before
        /// fonts, colors and the RecyclerView are set up. initRecyclerview must attach the adapter
        /// before FilterList calls GetAdapter().NotifyDataSetChanged.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Runs before base.OnCreate and only changes window flags and the status bar color.
            setStatusBarColor();
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.viewSearchNew);
            addControls();
            setFonts();
            setColors();
            initRecyclerview();
            registerControlsToEvents();
            showKeyboard(false);
            FilterList();
            setFilterImages();
            // Restores the row saved by the previous instance's OnPause.
            _layoutManager.ScrollToPosition(_scrollPosition);

        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribes to the live timer only while resumed. OnPause removes the handler so
            // ticks stop reaching a paused screen.
            clsSystem.LiveTimerElapsed += ClsSystem_LiveTimerElapsed;
            isVisible.Val = true;
            clsSystem.CustomerSucess.AddScreenEvent(CustomerSucess.eScreenEvent.Start, "Search");
        }

        protected override void OnPause()
        {
            base.OnPause();
            clsSystem.LiveTimerElapsed -= ClsSystem_LiveTimerElapsed;
            isVisible.Val = false;
            clsSystem.CustomerSucess.AddScreenEvent(CustomerSucess.eScreenEvent.End, "Search");
            clsSystem.PauseUpdateLiveTimer();
            clsSystem.BackUpCustomerSuccess();
            // Saved for the next OnCreate, which recreates the screen because of NoHistory.
            _scrollPosition = _layoutManager.FindFirstVisibleItemPosition();
        }
        void setStatusBarColor()
        {
            // Status bar coloring needs Lollipop or later. Older versions keep the theme's bar.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                this.Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
                this.Window.SetStatusBarColor(sColor.talnotec_darkGreen);
            }
        }

        /// <summary>
        /// Places TestView1–TestView12 with the second argument stepping 1 to 12 and a 12 by 0.01
        /// size. TestViewV1–TestViewV12 get the first argument stepping 1 to 12 and a 0.01 by 12
        /// size, giving two perpendicular sets of grid guide views.
        /// </summary>
        void showGrid()
        {
            _controlManager.Add(1, 1, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView1));
            _controlManager.Add(1, 2, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView2));
            _controlManager.Add(1, 3, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView3));
            _controlManager.Add(1, 4, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView4));
            _controlManager.Add(1, 5, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView5));
            _controlManager.Add(1, 6, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView6));
            _controlManager.Add(1, 7, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView7));
            _controlManager.Add(1, 8, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView8));
            _controlManager.Add(1, 9, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView9));
            _controlManager.Add(1, 10, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView10));
            _controlManager.Add(1, 11, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView11));
            _controlManager.Add(1, 12, 12, 0.01, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestView12));
            _controlManager.Add(1, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV1));
            _controlManager.Add(2, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV2));
            _controlManager.Add(3, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV3));
            _controlManager.Add(4, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV4));
            _controlManager.Add(5, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV5));
            _controlManager.Add(6, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV6));
            _controlManager.Add(7, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV7));
            _controlManager.Add(8, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV8));
            _controlManager.Add(9, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV9));
            _controlManager.Add(10, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV10));
            _controlManager.Add(11, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV11));
            _controlManager.Add(12, 1, 0.01, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.TestViewV12));

        }
        void addControls()
        {

            // Every later Add positions its view in units of clsSystem.LayoutGrid, and widthBySpan
            // or heightBySpan convert spans to pixels.
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            _controlManager.Add(FindViewById(Resource.Id.mainLayout));
            // Enabling the Changing transition animates layout changes inside mainLayout, such as
            // the search field resizing in ViewSearch_FocusChange. The API exists only from
            // JellyBean on.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
            {
                RelativeLayout mainLayout = _controlManager[Resource.Id.mainLayout] as RelativeLayout;
                mainLayout.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
            }

            // Height is set from one grid span, while the children below are placed by their own
            // grid coordinates.
            _controlManager[Resource.Id.mainLayout].LayoutParameters.Height= _controlManager.heightBySpan(1);
            _controlManager.Add(2, 1.5, 0.8, ControlsManager.eLayoutOptions.eSquare, FindViewById(Resource.Id.btnClose));
            _controlManager.Add(1, 1, 1.5, 1, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.btnFilters));
            _controlManager.Add(3.3, 1.2, 7.88, 0.6, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.searchQuery));
            _controlManager.Add(1, 1.95, 12, 0.75, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.zoneText));
            // The zone header is a single centered line cut with an ellipsis at the end, so a long
            // "zone > fleet" text never wraps.
            _controlManager.TextView(Resource.Id.zoneText).SetTextColor(sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.zoneText).SetPadding(4,0,0,0);
            _controlManager.TextView(Resource.Id.zoneText).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.zoneText).SetSingleLine();
            _controlManager.TextView(Resource.Id.zoneText).Ellipsize = TextUtils.TruncateAt.End;
            _controlManager.Add(1, 2.7, 12, 0.25, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.searchSeparator));
            _controlManager.TextView(Resource.Id.searchSeparator).SetBackgroundColor(sColor.talnotec_backgoundGrey);
            _controlManager.Add(3.73, 1.2, 6.25, 0.6, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.editTextQuery));

            _controlManager.Add(12.3, 1.5, 0.4, ControlsManager.eLayoutOptions.eSquare, FindViewById(Resource.Id.btnCancelSearchTextEditor));
            _controlManager.Add(12, 1, 1, 1, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.btnCancel));
            
            _recView = FindViewById(Resource.Id.recView) as RecyclerView;
            // The list starts at row 2.95, just below the separator that ends at 2.7 + 0.25.
            _controlManager.Add(1, 2.95, 12, 11, ControlsManager.eLayoutOptions.eLocation, _recView);

            //filter layout
            _controlManager.Add(1, 1, 12, 12, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.layout_filter), "filters");
            _controlManager.Add(2, 2, 10, 1, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.textView_filter), "filters");
            _controlManager.Add(10.6, 4.25, 0.5, ControlsManager.eLayoutOptions.eCenter, FindViewById(Resource.Id.btnActive), "filters");
            _controlManager.Add(10.6, 6.25, 0.5, ControlsManager.eLayoutOptions.eCenter, FindViewById(Resource.Id.btnOff), "filters");
            _controlManager.Add(10.6, 8.25, 0.5, ControlsManager.eLayoutOptions.eCenter, FindViewById(Resource.Id.btnDisconnected), "filters");

            _controlManager.Add(2.5, 3.5, 9, 1.5, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.btnCheckActiveUnits), "filters");
            _controlManager.Add(2.5, 5.5, 9, 1.5, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.btnCheckOffUnits), "filters");
            _controlManager.Add(2.5, 7.5, 9, 1.5, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.btnCheckDisconnectedUnits), "filters");
            // The status images use a different Add overload with two whole-number size arguments.
            _controlManager.Add(4, 4.25, 1.25, 80, 84, FindViewById(Resource.Id.imageButtonActive), "filters");
            _controlManager.Add(4, 6.25, 1.25, 80, 84, FindViewById(Resource.Id.imageButtonOff), "filters");
            _controlManager.Add(4, 8.25, 1.25, 80, 84, FindViewById(Resource.Id.imageButtonDisconnected), "filters");
            _controlManager.Add(2.5, 5.25, 9, 0.02, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.divider1), "filters");
            _controlManager.Add(2.5, 7.25, 9, 0.02, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.divider2), "filters");
            _controlManager.Add(2.5, 9.25, 9, 0.02, ControlsManager.eLayoutOptions.eLocation, FindViewById(Resource.Id.divider3), "filters");
            _controlManager.Add(7, 11.25, 5.5, 1, ControlsManager.eLayoutOptions.eBottomRight, FindViewById(Resource.Id.btnApply), "filters");

            // The overlay starts hidden, so the screen opens on the list.
            _controlManager.ShowHideControls(false, "filters");

        }

        /// <summary>
        /// Applies the light typeface to every registered control first. Only then are the overlay
        /// title and Apply button enlarged, so their sizes are not overwritten.
        /// </summary>
        void setFonts()
        {
            foreach (var item in _controlManager.Controls)
            {
                _controlManager.SetFont(item.Value, sTypeface.Light);
            }
            _controlManager.TextView(Resource.Id.textView_filter).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight040);
            _controlManager.TextView(Resource.Id.btnApply).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight040);
        }

        void setColors()
        {
            // A white rectangle with corners rounded by 0.2 of a grid span becomes the search box
            // background.
            GradientDrawable shapeTextEdit = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            shapeTextEdit.SetCornerRadius(_controlManager.widthBySpan(0.2));
            _controlManager[Resource.Id.searchQuery].Background = shapeTextEdit;
            _controlManager.TextView(Resource.Id.zoneText).SetBackgroundColor(sColor.talnotec_melowGreen);
        }

        /// <summary>
        /// Back first closes the filter overlay if it is visible. Otherwise it starts viewMainFrame
        /// with a slide-right animation and ends this task's activities with FinishAffinity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_controlManager[Resource.Id.layout_filter].Visibility == ViewStates.Visible)
            {
                hideShowScreenFilterOverlay(false);
            }
            else {
                Intent mainFrame = new Intent(this, typeof(viewMainFrame));
                StartActivity(mainFrame);
                OverridePendingTransition(Resource.Animation.animate_slide_right_enter, Resource.Animation.animate_slide_right_exit);
                FinishAffinity();
            }
        }

        /// <summary>
        /// Sets up a vertical list and rebuilds DynamicList before the adapter is created, so the
        /// adapter's first bind sees current data.
        /// </summary>
        private void initRecyclerview()
        {
            _layoutManager = new LinearLayoutManager(this);
            _layoutManager.Orientation = LinearLayoutManager.Vertical;
            _layoutManager.AutoMeasureEnabled = true;
            _recView.SetLayoutManager(_layoutManager);
            // Called with false before the first RefreshListData of each instance.
            x_commonOTOTOiOS.pelrivanTreeManager.ForceCollapse(false);

            RefreshListData();

            _adapter = new viewSeachAdapter();
            _recView.SetAdapter(_adapter);
        }

        private void registerControlsToEvents()
        {
            // The key listener on the editor handles Enter, DpadCenter and Back through OnKey.
            _controlManager.EditText(Resource.Id.editTextQuery).SetOnKeyListener(this);
            _controlManager.EditText(Resource.Id.editTextQuery).TextChanged += searchQuery_changed;
            _controlManager.ImageButton(Resource.Id.btnCancelSearchTextEditor).Click += Cancel_Click;
            _controlManager.Button(Resource.Id.btnCancel).Click += Cancel_Click;
            // Two focus handlers are attached. One records focus, and the other resizes the search
            // field.
            _controlManager.EditText(Resource.Id.editTextQuery).FocusChange += SearchQueryEditText_Click;
            _controlManager.EditText(Resource.Id.editTextQuery).FocusChange += ViewSearch_FocusChange;
            _controlManager.Button(Resource.Id.btnFilters).Click += Click_Filters;
            _controlManager.Button(Resource.Id.btnCheckOffUnits).Click += Click_showOffUnits;
            _controlManager.Button(Resource.Id.btnCheckActiveUnits).Click += Click_ShowActiveUnits;
            _controlManager.Button(Resource.Id.btnCheckDisconnectedUnits).Click += Click_ShowDisconnectedUnits;
            _controlManager.Button(Resource.Id.btnApply).Click += Click_btnApplyFilter;
            // ViewHolderSelected is static, so OnDestroy must remove this handler or finished
            // instances would keep receiving taps.
            viewSeachAdapter.ViewHolderSelected += _adapter_ViewHolderSelected;
            _recView.ScrollChange += _recView_ScrollChange;
        }

        /// <summary>
        /// Single entry point for rebuilding DynamicList from the current query and the three
        /// status filters.
        /// </summary>
        private void RefreshListData()
        {
            pelrivanTreeManager.RefreshDynamicTreeList(CurrentQuery, _includeActiveUnits, _includeOffUnits, _includeDisconnectedUnits);
        }

        /// <summary>
        /// Any text change rebuilds the whole list and redraws every row. Query matching uses the
        /// lower-cased text.
        /// </summary>
        private void FilterList()
        {
            CurrentQuery = _controlManager.EditText(Resource.Id.editTextQuery).Text.ToLower();

            RefreshListData();
            _recView.GetAdapter().NotifyDataSetChanged();
        }

        /// <summary>
        /// Toggles the collapse state of the group or fleet at rowIndex. Rows that are not
        /// collapsableNode are ignored. The method then tells the adapter only which range changed
        /// when the rebuilt list has the expected size.
        /// </summary>
        private void collapsExpandList(int rowIndex)
        {
            collapsableNode node = pelrivanTreeManager.DynamicList[rowIndex] as collapsableNode;

            if (node != null)
            {
                node.IsCollapsed = !node.IsCollapsed;

                // The count is taken before the rebuild so the size change can be measured
                // afterward.
                int origListCount = pelrivanTreeManager.DynamicList.Count;
                bool hasRecyclerViewUpdate = true;

                if (node.IsCollapsed) // collapse
                {
                    // For a group, only the following unit rows are counted. For a fleet, every
                    // row up to the next fleet is counted. With rows fleet, group, unit, unit,
                    // group, unit, fleet, collapsing the first group counts 2 and collapsing the
                    // first fleet counts 5.
                    int itemsToRemoved = 0;
                    if (node.CellType == eCellSearchType.group)
                    {
                        for (int i = rowIndex + 1; i < pelrivanTreeManager.DynamicList.Count; i++)
                        {
                            if (pelrivanTreeManager.DynamicList[i].CellType != eCellSearchType.unit)
                            {
                                break;
                            }
                            itemsToRemoved++;
                        }
                    }
                    else if (node.CellType == eCellSearchType.fleet)
                    {
                        for (int i = rowIndex + 1; i < pelrivanTreeManager.DynamicList.Count; i++)
                        {
                            if (pelrivanTreeManager.DynamicList[i].CellType == eCellSearchType.fleet)
                            {
                                break;
                            }
                            itemsToRemoved++;
                        }
                    }

                    RefreshListData();

                    // If other rows changed during the rebuild, the count will not match. The code
                    // then falls back to a full NotifyDataSetChanged so the adapter never receives
                    // a wrong range.
                    if (pelrivanTreeManager.DynamicList.Count == (origListCount - itemsToRemoved))
                    {
                        _recView.GetAdapter().NotifyItemRangeRemoved(rowIndex + 1, itemsToRemoved);
                    }
                    else
                    {
                        hasRecyclerViewUpdate = false;
                    }

                }
                else // expand
                {
                    int itemsAdded = 0;

                    RefreshListData();

                    // The loop runs once per row the list grew by. If 7 rows become 10 after
                    // expanding row 2, itemsAdded is 3 and rows 3 to 5 are reported as inserted.
                    // If the list shrank, the check below fails and the full refresh is used.
                    for (int i = rowIndex + 1; i < pelrivanTreeManager.DynamicList.Count - origListCount + rowIndex + 1; i++)
                    {
                        itemsAdded++;
                    }
                    if (pelrivanTreeManager.DynamicList.Count == (origListCount + itemsAdded))
                    {
                        _recView.GetAdapter().NotifyItemRangeInserted(rowIndex + 1, pelrivanTreeManager.DynamicList.Count - origListCount);
                    }
                    else
                    {
                        hasRecyclerViewUpdate = false;
                    }
                }

                if (!hasRecyclerViewUpdate)
                {
                    _recView.GetAdapter().NotifyDataSetChanged();
                }

                // Expanding or collapsing moves rows, so the visible IDs and header are sent
                // again.
                updateVisibleItems();
            }
        }

        /// <summary>
        /// Collects the tree IDs of every visible row, joins them with commas, as in "a,b,c", and
        /// sends them with webAPIManager.UpdateSearch. It also sets the header to the first visible
        /// row's grandparent and parent names.
        /// </summary>
        private async void updateVisibleItems()
        {
            if (_cuttentlyUpdatingVisibleItems)
            {
                return;
            }
            _cuttentlyUpdatingVisibleItems = true;
            int firstVisiblePosition = 0;
            int lastVisiblePosition = 0;

                if (_layoutManager != null)
                {
                    firstVisiblePosition = _layoutManager.FindFirstVisibleItemPosition();
                    lastVisiblePosition = _layoutManager.FindLastVisibleItemPosition();

                    // FindFirst/LastVisibleItemPosition return negative values when nothing is
                    // laid out. Out-of-range positions can also appear right after the list
                    // shrinks. Either case ends the call and resets the guard.
                    if (firstVisiblePosition < 0 || lastVisiblePosition < 0 || firstVisiblePosition >= pelrivanTreeManager.DynamicList.Count || lastVisiblePosition >= pelrivanTreeManager.DynamicList.Count)
                    {
                        _cuttentlyUpdatingVisibleItems = false;
                        return;
                    }
                }
                List<string> visList = new List<string>();
                for (int i = firstVisiblePosition; i <= lastVisiblePosition; i++)
                {
                    visList.Add(pelrivanTreeManager.DynamicList[i].GetID());
                }

                // A top-level row has no parent or grandparent. The resulting exception is
                // swallowed and the header keeps its previous text.
                try
                {
                    string fleetName = pelrivanTreeManager.DynamicList[firstVisiblePosition].Parent.Name;
                    string zoneName = pelrivanTreeManager.DynamicList[firstVisiblePosition].Parent.Parent.Name;

                    _controlManager.TextView(Resource.Id.zoneText).Text = zoneName + " > " + fleetName;

                }
                catch
                {
                }
                await webAPIManager.UpdateSearch(string.Join(",", visList.ToArray()));
            // The guard is reset only after the request completes, so updates are dropped while
            // one is in flight.
            _cuttentlyUpdatingVisibleItems = false;
        }

        /// <summary>
        /// Showing makes the whole "filters" group visible before the three check buttons animate
        /// in, and hides the keyboard. Hiding animates them out and only hides the group in
        /// AnimationEnd, so the fade-out stays visible.
        /// </summary>
        void hideShowScreenFilterOverlay(bool shoudShow)
        {
            if (shoudShow == true)
            {
                Animation animation = AnimationManager.Scale_And_Fade_In(this, 100);
                _controlManager.ShowHideControls(true, "filters");
                _controlManager.StartAnimation(animation, Resource.Id.btnCheckOffUnits, Resource.Id.btnCheckActiveUnits, Resource.Id.btnCheckDisconnectedUnits);
                showKeyboard(false);

            }
            else {
                Animation animation = AnimationManager.Scale_And_Fade_Out(this, 100);
                _controlManager.StartAnimation(animation, Resource.Id.btnCheckOffUnits, Resource.Id.btnCheckActiveUnits, Resource.Id.btnCheckDisconnectedUnits);
                animation.AnimationEnd += delegate (object ev, Animation.AnimationEndEventArgs ee)
                {
                    _controlManager.ShowHideControls(false, "filters");
                };
            }
        }
        /// <summary>
        /// Draws each status icon as selected or unselected from the static flags. The filter
        /// button shows the activated icon whenever at least one status is excluded. The body runs
        /// through RunOnUiThread.
        /// </summary>
        void setFilterImages()
        {
            RunOnUiThread(() => {
                if (_includeActiveUnits == true)
                {
                    _controlManager.ImageView(Resource.Id.btnActive).SetImageBitmap(sBitmap.img_search_filters_active_selected);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.btnActive).SetImageBitmap(sBitmap.img_search_filters_active_unselected);
                }

                if (_includeDisconnectedUnits == true)
                {
                    _controlManager.ImageView(Resource.Id.btnDisconnected).SetImageBitmap(sBitmap.img_search_filters_disconnected_selected);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.btnDisconnected).SetImageBitmap(sBitmap.img_search_filters_disconnected_unselected);
                }

                if (_includeOffUnits == true)
                {
                    _controlManager.ImageView(Resource.Id.btnOff).SetImageBitmap(sBitmap.img_search_filters_off_selected);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.btnOff).SetImageBitmap(sBitmap.img_search_filters_off_unselected);
                }

                if (_includeActiveUnits && _includeDisconnectedUnits && _includeOffUnits)
                {
                    _controlManager.ImageView(Resource.Id.btnClose).SetImageBitmap(sBitmap.img_filter_icon);
                }
                else
                {
                    _controlManager.ImageView(Resource.Id.btnClose).SetImageBitmap(sBitmap.img_filter_icon_activated);
                }
            });

        }
        /// <summary>
        /// Flips the static flag passed by ref. If that leaves all three off, the same flag is set
        /// back on. With only "active" on, tapping it leaves it on. The images and list are then
        /// refreshed and the tap is logged.
        /// </summary>
        private void filterIfNeeded(ref bool filterFlag)
        {
            filterFlag = !filterFlag;

            // always make sure at least one filter is on
            if (!_includeActiveUnits && !_includeOffUnits && !_includeDisconnectedUnits)
            {
                filterFlag = true;
            }
            setFilterImages();
            FilterList();
            clsSystem.CustomerSucess.AddBtnClick("Search", "Filtered List");
        }

        /// <summary>
        /// Typing, and also clearing the text in code, rebuild the list on each change.
        /// </summary>
        private void searchQuery_changed(object sender, TextChangedEventArgs e)
        {
            FilterList();
        }
        /// <summary>
        /// While focused, the field starts at 1.5 and widens to 10 spans. Unfocused, it starts at
        /// 4.5 with 7 spans. The editor sits a quarter span inside the box in both states.
        /// </summary>
        private void ViewSearch_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if(e.HasFocus)
            {
                _controlManager.TextView(Resource.Id.searchQuery).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(1.5, 1.2, 10, 0.6);
                _controlManager.EditText(Resource.Id.editTextQuery).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(1.75, 1.2, 9.25, 0.6);
            }
            else
            {
                _controlManager.TextView(Resource.Id.searchQuery).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(4.5, 1.2, 7, 0.6);
                _controlManager.EditText(Resource.Id.editTextQuery).LayoutParameters = clsSystem.LayoutGrid.getLayoutParams(4.75, 1.2, 6.25, 0.6);
            }
        }
        private void Click_Filters(object sender, EventArgs e)
        {
            hideShowScreenFilterOverlay(true);
        }

        private void clicked_editTextSearch(object sender, EventArgs e)
        {
            Console.WriteLine("Touched up inside");
        }

        /// <summary>
        /// With an empty query, cancel acts as back. Otherwise it clears the text, hides the
        /// keyboard and rebuilds the list with the empty query.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            
            if (string.IsNullOrEmpty(_controlManager.EditText(Resource.Id.editTextQuery).Text))
            {
                OnBackPressed();
            }
            else
            {
                _controlManager.EditText(Resource.Id.editTextQuery).Text = string.Empty;
                showKeyboard(false);
                FilterList();
            }
        }
        /// <summary>
        /// Throttles scroll updates to one per 150 ms. Events at 0, 100 and 200 ms update at 0 and
        /// 200, because a dropped event does not move _lastTimeStamp.
        /// </summary>
        private void _recView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            var time = DateTime.Now;
            if ((time - _lastTimeStamp).TotalMilliseconds < 150)
            {
                return;
            }

            _lastTimeStamp = time;

            updateVisibleItems();
        }

        /// <summary>
        /// Same range checks and header logic as updateVisibleItems, but it sends nothing to the
        /// server and needs no guard.
        /// </summary>
        void UpdateOrentation()
        {
            int firstVisiblePosition = 0;
            int lastVisiblePosition = 0;

            if (_layoutManager != null)
            {
                firstVisiblePosition = _layoutManager.FindFirstVisibleItemPosition();
                lastVisiblePosition = _layoutManager.FindLastVisibleItemPosition();

                if (firstVisiblePosition < 0 || lastVisiblePosition < 0 || firstVisiblePosition >= pelrivanTreeManager.DynamicList.Count || lastVisiblePosition >= pelrivanTreeManager.DynamicList.Count)
                {
                    return;
                }
            }
            List<string> visList = new List<string>();
            for (int i = firstVisiblePosition; i <= lastVisiblePosition; i++)
            {
                visList.Add(pelrivanTreeManager.DynamicList[i].GetID());
            }

            try
            {
                string fleetName = pelrivanTreeManager.DynamicList[firstVisiblePosition].Parent.Name;
                string zoneName = pelrivanTreeManager.DynamicList[firstVisiblePosition].Parent.Parent.Name;

                _controlManager.TextView(Resource.Id.zoneText).Text = zoneName + " > " + fleetName;

            }
            catch
            {
            }

        }
        /// <summary>
        /// The handler is async void, so ProccessingItemClick blocks new taps until the awaits
        /// below finish.
        /// </summary>
        private async void _adapter_ViewHolderSelected(object sender, viewSearchAdpterEventArgs e)
        {
            if (ProccessingItemClick)
                return;
            ProccessingItemClick = true;

            if (e.CellType == x_commonOTOTOiOS.eCellSearchType.unit)
            {
                // The unit ID is stored without the first two characters of TreeNodeId.
                // SelectedUnittId is cleared so the unit is resolved again.
                clsSystem.SelectedObjectType = "u";
                clsSystem.SelectedObjectId = e.TreeNodeId.Remove(0, 2);
                clsSystem.SelectedUnittId = null;
                try
                {
                    // State and database errors are swallowed so the live request below still
                    // runs.
                    clsSystem.GetState().SelectedFleet = e.TreeNodeId;
                }
                catch { }
                try
                {
                    await clsSystem.DBManager.updateState(clsSystem.GetState());
                }
                catch { }
                clsEnums.eGetLiveResult transfterLiveResult = await webAPIManager.GetLive();
                // Only a full live update leads on to summaries and the main screen with the
                // "update" extra set to true. Any other result leaves the user on the search
                // screen.
                if (transfterLiveResult == clsEnums.eGetLiveResult.fullUpdate)
                {
                    clsSystem.SelectedItemName = clsSystem.TransfterLive.LiveUnit.UnitName;
                    Intent mainFrame = new Intent(this, typeof(viewMainFrame));
                    await webAPIManager.UpdateSummary();
                    await webAPIManager.GetSummary();
                    mainFrame.PutExtra("update", true);
                    StartActivity(mainFrame);
                }
               
            }
            else
            {
                // Group and fleet rows toggle at the holder's current adapter position.
                collapsExpandList(e.ViewHolder.AdapterPosition);
            }
            ProccessingItemClick = false;
        }


        private void Click_ShowActiveUnits(object sender, EventArgs e)
        {
            filterIfNeeded(ref _includeActiveUnits);
        }

        private void Click_ShowDisconnectedUnits(object sender, EventArgs e)
        {
            filterIfNeeded(ref _includeDisconnectedUnits);
        }

        private void Click_showOffUnits(object sender, EventArgs e)
        {
            filterIfNeeded(ref _includeOffUnits);
        }

        private void Click_btnApplyFilter(object sender, EventArgs e)
        {
            hideShowScreenFilterOverlay(false);
        }

        /// <summary>
        /// Passing true only focuses the editor. Passing false hides the soft keyboard, clears
        /// focus and resets the focus flag.
        /// </summary>
        private void showKeyboard(bool showKeyboard)
        {
            InputMethodManager imm = (InputMethodManager)(GetSystemService(Context.InputMethodService));

            if (showKeyboard)
            {
                _controlManager.EditText(Resource.Id.editTextQuery).RequestFocus();
            }
            else
            {
                imm.HideSoftInputFromWindow(_controlManager.EditText(Resource.Id.editTextQuery).WindowToken, HideSoftInputFlags.None);
                _controlManager.EditText(Resource.Id.editTextQuery).ClearFocus();
                _isSerchQueryEditTextFocused = false;
            }
        }

        private void SearchQueryEditText_Click(object sender, EventArgs e)
        {
            if (!_isSerchQueryEditTextFocused)
            {
                _isSerchQueryEditTextFocused = true;
            }
        }
        /// <summary>
        /// Enter or DpadCenter on key-down, and Back on either action, clear focus and hide the
        /// keyboard. They return true to consume the key. Back typed in the editor therefore never
        /// reaches OnBackPressed.
        /// </summary>
        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
            {
                switch (keyCode)
                {
                    case Keycode.DpadCenter:
                    case Keycode.Enter:
                        v.ClearFocus();
                        showKeyboard(false);

                        return true;
                }
            }
            if (keyCode == Keycode.Back)
            {
                v.ClearFocus();
                showKeyboard(false);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Tick 9 sends the visible rows and records the timestamp. Ticks 1 and up, other than 9,
        /// only refresh the header. Tick 0 and below do nothing. Both paths go through
        /// RunOnUiThread because they touch views.
        /// </summary>
        private void ClsSystem_LiveTimerElapsed(object sender, UpdateLiveEventsArgs e)
        {
            if (e.Tick == 9)
            {
                RunOnUiThread(() =>
                {
                    updateVisibleItems();
                });
                LastVisibleTimeStamp = CustomerSucess.getStringTimeStamp();
            }
            else if (e.Tick >= 1)
            {
                RunOnUiThread(() => {
                    UpdateOrentation();
                });
            }
        }
        /// <summary>
        /// Removes the static adapter subscription added in registerControlsToEvents before the
        /// activity is torn down.
        /// </summary>
        protected override void OnDestroy()
        {
            viewSeachAdapter.ViewHolderSelected -= _adapter_ViewHolderSelected;
            base.OnDestroy();
        }
    }

    /// <summary>
    /// Base wrapper around a treeBase node that forwards the name, ID and cell type. Its virtual
    /// members default to a visible node, no holder, no binding and a filter that matches
    /// everything.
    /// </summary>
    public class _cellSearch
    {
        protected treeBase _cellData;

        public string Name { get { return _cellData.Name; } }
        public int Id { get { return _cellData.ID; } }
        public eCellSearchType Type { get { return _cellData.CellType; } }
        public bool IsFilterMatch { get; set; }

        public virtual async Task<bool> IsNodeVisible(int fullListIndex)
        {
            return true;
        }

        public _cellSearch(treeBase cellData)
        {
            _cellData = cellData;
        }

        public virtual RecyclerView.ViewHolder GetHolder(ViewGroup parent)
        {
            return null;
        }

        public virtual void BindDataForHolder(RecyclerView.ViewHolder holder)
        {

        }

        public virtual bool FilterBy(string query, bool statusActive, bool statusOff, bool statusDisconnected)
        {
            return true;
        }


        /// <summary>
        /// Maps the node type to a one-letter code: fleet gives "f", group gives "g" and unit gives
        /// "u". Any other type gives an empty string. The "u" matches the SelectedObjectType set
        /// for unit taps.
        /// </summary>
        public string GetLetterType()
        {
            switch (Type)
            {
                case x_commonOTOTOiOS.eCellSearchType.fleet:
                    return "f";
                case x_commonOTOTOiOS.eCellSearchType.group:
                    return "g";
                case x_commonOTOTOiOS.eCellSearchType.unit:
                    return "u";
                default:
                    break;
            }
            return string.Empty;
        }
    }
}
