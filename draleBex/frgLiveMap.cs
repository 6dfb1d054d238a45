/*
 * Shows one live unit on a Google map inside a collapsing app bar. Below the map are a gauges list
 * and a scrolling list holding the unit name, an expandable block of unit details and one cell per
 * live trip that has points. OnCreateView lays out the controls on the grid, builds both lists,
 * asks for the map asynchronously and subscribes UpdateUI to the live timer. OnMapReady later
 * stores the map, the camera position and the unit marker, which UpdateUI then moves on each tick.
 * The main list is one shared list of cell data whose index layout (name at 0, details or expand
 * cell from 1, then the trips header) is what the click handling relies on.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Runtime;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Views;

using Android.Gms.Maps;
using Android.Gms.Maps.Model;

using x_Android;
using x_AndroidViews;
using x_commonOTOTOiOS;
using System.Collections.Generic;
using draleBex.Data;
using liveTrip = draleBex.Data.liveTrip;
using Android.Support.Design.Widget;

namespace draleBex
{
    /// <summary>
    /// Fragment for the live tab. It is its own map-ready callback, so the GetMapAsync call in
    /// initMap hands the map back through OnMapReady.
    /// </summary>
    public class frgLiveMap : Android.Support.V4.App.Fragment, IOnMapReadyCallback
    {

        /// <summary>
        /// Places and looks up views on the clsSystem.LayoutGrid grid. Sizes in heightBySpan units
        /// and view lookups by id in the handlers all go through it, so addControls must run before
        /// anything that reads from it.
        /// </summary>
        private ControlsManager _controlManager;

        private View _view;

        private SupportMapFragment _mapFragment;
        /// <summary>
        /// Null until OnMapReady runs; the toggle and lock handlers return early while it is null.
        /// </summary>
        private GoogleMap _map;

        private enum toggleOptions
        {
            normal,
            hybrid
        };

        /// <summary>
        /// Tracks which map type is shown so Toggle_Click can switch to the other one. It starts at
        /// normal to match the MapTypeNormal option set in initMap.
        /// </summary>
        private toggleOptions currentMap = toggleOptions.normal;

        private MarkerOptions _marker;
        /// <summary>
        /// The unit's marker, added in OnMapReady and then moved and given a new icon by UpdateUI
        /// on each live tick.
        /// </summary>
        Marker _locationMarker;

        /// <summary>
        /// Built in OnMapReady with zoom 15. UpdateUI and lockOnUnit_Click only change its target
        /// before animating, so following the unit always returns the zoom to 15.
        /// </summary>
        CameraPosition _cameraPosition;

        #region gaugeSummary
        CellAdapter _gaugeCellAdapter;
        /// <summary>
        /// Holds exactly one cellLiveGauges item; initGaugesList recreates it.
        /// </summary>
        List<AbstractCellData> _gaugesListData;
        RecyclerView _gaugesRecView;
        #endregion

        #region list
        /// <summary>
        /// Backing data of the main list, shared with every liveCellAdapter built over it.
        /// Positions matter, because expandGauges acts on the fixed indices 1 and 10.
        /// </summary>
        List<AbstractCellData> _listData;
        liveCellAdapter _listAadapter;
        RecyclerView _liveRecView;
        LinearLayoutManager _manager;

        /// <summary>
        /// Anchor for inserting trip cells; each new trip goes directly after it.
        /// </summary>
        cellListHeaderData _tripsHeader;

        /// <summary>
        /// True while the nine detail cells and the collapse cell sit at indices 1 to 10.
        /// </summary>
        bool _isGaugesExpanded = false;

        /// <summary>
        /// When true, each live update animates the camera to the unit. A map gesture clears it and
        /// the lock button sets it again.
        /// </summary>
        private bool _isLockedOnUnit = true;
        /// <summary>
        /// Static, so it is shared by all instances of this fragment and the reveal event is
        /// recorded at most once per process.
        /// </summary>
        private static bool _didScrollAtLeastOnce = false;

        /// <summary>
        /// BuildList creates these nine detail cells with current texts and keeps them here.
        /// expandGauges inserts these same instances, and UpdateUI refreshes their text whether or
        /// not they are shown.
        /// </summary>
        cellViewAllCollapsed _odometer;
        cellViewAllCollapsed _engingHours;
        cellViewAllCollapsed _heading;
        cellViewAllCollapsed _gsmSingalQality;
        cellViewAllCollapsed _gpsSetellites;
        cellViewAllCollapsed _model;
        cellViewAllCollapsed _plateNumber;
        cellViewAllCollapsed _description;
        cellViewAllCollapsed _remarks;

        /// <summary>
        /// False means a cellLiveNoData placeholder sits right after the trips header and must be
        /// removed before the first trip cell is inserted.
        /// </summary>
        private bool _containsTrips = true;
        #endregion



        #region life cycle
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without attaching; the framework adds the returned view to the container.
            _view = inflater.Inflate(Resource.Layout.frgLiveMap, container, false);

            // Order matters here. The control manager must exist before disableScrollingOverMap
            // and registerControlsToEvents read the app bar from it, and before OnMapReady uses
            // heightBySpan for padding.
            addControls();
            disableScrollingOverMap();
            initGaugesList();
            initMap();
            initMainList();
            registerControlsToEvents();

            //Register to receive an event every time the live tab refreshes automatically
            clsSystem.LiveTimerElapsed += UpdateUI;

            return _view;
        }

		/// <summary>
		/// Unsubscribing here stops the clsSystem event from calling UpdateUI and from holding this
		/// fragment after its view is gone.
		/// </summary>
		public override void OnDestroyView()
		{
            clsSystem.LiveTimerElapsed -= UpdateUI;
			base.OnDestroyView();
		}
        #endregion
        #region add controls
        /// <summary>
        /// Registers each layout view with a new ControlsManager and sizes them in grid spans. The
        /// app bar and the non-selected area get 10 spans of height and the gauges layout gets 12,
        /// while the toggle button, the lock button and the live layout are placed with explicit
        /// grid values.
        /// </summary>
        private void addControls()
        {
            //Add controls to manager
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            _controlManager.Add(_view.FindViewById(Resource.Id.fragLiveMap_barLayoutApp));

            //custom heigh - needed extra height for the fragment header - unit number
            _controlManager.AppBarLayout(Resource.Id.fragLiveMap_barLayoutApp).LayoutParameters.Height = _controlManager.heightBySpan(10);

            _controlManager.Add(_view.FindViewById(Resource.Id.fragLiveMap_barLayoutApp_tbl));

            _controlManager.Add(_view.FindViewById(Resource.Id.fragLiveMap_map));
            _controlManager.Add(2.0d, 1.5d, 1.0d, ControlsManager.eLayoutOptions.spanSquare, _view.FindViewById<TextView>(Resource.Id.fragLiveMap_toggle));
            _controlManager.Add(3.5d, 1.5d, 1.0d, ControlsManager.eLayoutOptions.spanSquare, _view.FindViewById(Resource.Id.fragLiveMap_lockUnit));

            _controlManager.Add(_view.FindViewById(Resource.Id.fragLiveMap_gaugesLayout));
            _controlManager[Resource.Id.fragLiveMap_gaugesLayout].LayoutParameters.Height = _controlManager.heightBySpan(12);

            _controlManager.Add(1.0d, 8.5d, 12.0d, 2.5d, ControlsManager.eLayoutOptions.span, _view.FindViewById(Resource.Id.fragLiveMap_liveLayout));

            _controlManager.Add(_view.FindViewById(Resource.Id.fragLiveMap_nonSelectedArea));
            _controlManager[Resource.Id.fragLiveMap_nonSelectedArea].LayoutParameters.Height = _controlManager.heightBySpan(10);

        }
        private void registerControlsToEvents()
        {
            _controlManager.Button(Resource.Id.fragLiveMap_toggle).Click += Toggle_Click;
            _controlManager.Button(Resource.Id.fragLiveMap_lockUnit).Click += lockOnUnit_Click;

            _controlManager.AppBarLayout(Resource.Id.fragLiveMap_barLayoutApp).OffsetChanged += FrgLiveMap_OffsetChanged;
        }

		/// <summary>
		/// Creates the gauges RecyclerView with one cellLiveGauges cell. Nested scrolling is off,
		/// so this list does not drive the collapsing app bar. It runs again on every full update,
		/// replacing both the adapter and the data list.
		/// </summary>
		private void initGaugesList()
        {
            _gaugesRecView = _view.FindViewById<RecyclerView>(Resource.Id.fragLiveMap_gaugesRecView);
            LinearLayoutManager gaugesManager = new LinearLayoutManager(_view.Context);
            gaugesManager.AutoMeasureEnabled = true;
            _gaugesRecView.SetLayoutManager(gaugesManager);
            _gaugesRecView.NestedScrollingEnabled = false;

            _gaugesListData = new List<AbstractCellData>();
            _gaugesListData.Add(new cellLiveGauges());

            _gaugeCellAdapter = new CellAdapter(_gaugesListData, clsSystem.LayoutGrid);
            _gaugesRecView.SetAdapter(_gaugeCellAdapter);
        }
        /// <summary>
        /// Sets up the scrolling list from BuildList and wires up Cell_Click. Nested scrolling is
        /// on, so scrolling this list collapses or expands the app bar over the map. It also runs
        /// again on every full update.
        /// </summary>
        private void initMainList()
        {
            _liveRecView = _view.FindViewById<RecyclerView>(Resource.Id.fragLiveMap_liveRecView);
            _manager =  new LinearLayoutManager(_view.Context);
            _manager.AutoMeasureEnabled = false;
            _liveRecView.SetLayoutManager(_manager);
            _liveRecView.NestedScrollingEnabled = true;

            _listAadapter = new liveCellAdapter(BuildList(), clsSystem.LayoutGrid,false,this);
            _listAadapter.OnCell_Click += Cell_Click;
            _liveRecView.SetAdapter(_listAadapter);
        }
        /// <summary>
        /// Builds the collapsed layout: unit name at 0, expand cell at 1, trips header at 2, then
        /// one cellMapData per trip with points, or else a single no-data cell. For example, three
        /// live trips where one has an empty Trip give five cells: name, expand, header and two
        /// trip cells.
        /// </summary>
        private List<AbstractCellData> BuildList()
        {
            _listData = new List<AbstractCellData>();
            // A full update rebuilds the list collapsed, and with trips unless none are found below.
            _isGaugesExpanded = false;
            _containsTrips = true;

            _listData.Add(new cellUnitNameData());
            _listData.Add(new cellViewAll(eCellViewAllAction.unitDetailsExpand));

            _tripsHeader = new cellListHeaderData(this, sBitmap.img_trips_headline, GetString(Resource.String.talnotecoli_trip));
            _listData.Add(_tripsHeader);

            int numberOfTrip = 0;
            foreach(liveTrip trip in clsSystem.LiveTrips)
            {
                if (trip.Trip == null || trip.Trip.Count == 0)
                    continue;

                _listData.Add(new cellMapData(trip));
                numberOfTrip++;
            }
            // With no trip cell added, a placeholder takes the slot after the header and
            // _containsTrips records that it is there.
            if (numberOfTrip == 0)
            {
                _listData.Add(new cellLiveNoData(GetString(Resource.String.livemap_no_active_trips)));
                _containsTrips = false;
            }

            // These detail cells are created but not added to the list; expandGauges inserts them
            // later.
            _odometer = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.odometer, clsSystem.TransfterLive.LiveUnit.DistanceDesription);
            _engingHours = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.engingHours, clsSystem.TransfterLive.LiveUnit.EngineHoursDescription);
            _heading = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.heading, clsSystem.TransfterLive.LiveUnit.HeadingDesription);
            _gsmSingalQality = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.gsmSingalQality, clsSystem.TransfterLive.LiveUnit.SignalDesription);
            _gpsSetellites = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.gpsSetellites, clsSystem.TransfterLive.LiveUnit.GpsDescription);
            _model = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.model, clsSystem.TransfterLive.LiveUnit.ModelDesription);
            _plateNumber = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.plateNumber, clsSystem.TransfterLive.LiveUnit.PlateNumerDesription);
            _description = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.description, clsSystem.TransfterLive.LiveUnit.Description);
            _remarks = new cellViewAllCollapsed(cellViewAllCollapsed.eCellViewAllCollapsedInfo.remarks, clsSystem.TransfterLive.LiveUnit.RemarksDesription);

            return _listData;
        }
        /// <summary>
        /// Replaces the app bar behaviour with one whose drag callback refuses every drag, so
        /// touches on the map inside the bar do not drag the bar. The bar still moves through
        /// nested scrolling of the main list.
        /// </summary>
        private void disableScrollingOverMap()
        {
            var layoutParams = (CoordinatorLayout.LayoutParams)_controlManager.AppBarLayout(Resource.Id.fragLiveMap_barLayoutApp).LayoutParameters;

            AppBarLayout.Behavior behavior = new AppBarLayout.Behavior();
            behavior.SetDragCallback(new MyDragCallBack());
            layoutParams.Behavior = behavior;
        }
        #endregion
        #region update lists
        /// <summary>
        /// Count how many times a dataSet of the specific type exists
        /// </summary>
        /// <param name="cellType"></param>
        /// <returns></returns>
        private int CellTypeCount(System.Type cellType)
        {
            int count = 0;
            
            foreach(AbstractCellData cell in _listData)
            {
                // Exact type match, so subclasses of cellType are not counted.
                if (cell.GetType() == cellType)
                {
                    count++;
                }
            }

            return count;
        }
        /// <summary>
        /// Toggles the unit-detail block in place and returns true only when the list changed.
        /// Clicking index 1 while collapsed inserts nine detail cells at 1 to 9 and a collapse cell
        /// at 10. Clicking index 10 while expanded puts an expand cell back at 1. Any other index,
        /// or a click that does not match the current state, changes nothing.
        /// </summary>
        private bool expandGauges(int dataSetIndex)
        {
            bool shouldUpdateAdapter = false;

            if (dataSetIndex == 1 && !_isGaugesExpanded)
            {
                _listData.Insert(1, _odometer);
                _listData.Insert(2, _engingHours);
                _listData.Insert(3, _heading);
                _listData.Insert(4, _gsmSingalQality);
                _listData.Insert(5, _gpsSetellites);
                _listData.Insert(6, _model);
                _listData.Insert(7, _plateNumber);
                _listData.Insert(8, _description);
                _listData.Insert(9, _remarks);
                _listData.Insert(10, new cellViewAll(eCellViewAllAction.gaugesCollapse)); //add cellViewAll for starting collapse

                // After ten inserts, the original expand cell has moved from index 1 to index 11.
                _listData.RemoveAt(11); //remove cellViewAll for expanding
                _isGaugesExpanded = true;

                shouldUpdateAdapter = true;
            }
            else if (dataSetIndex == 10 && _isGaugesExpanded)
            {
                // Removes the nine detail cells and the collapse cell, which puts the trips header
                // back at index 2.
                _listData.RemoveRange(1, 10);
                _listData.Insert(1, new cellViewAll(eCellViewAllAction.gaugesExpand));//Expand gauges
                _isGaugesExpanded = false;

                shouldUpdateAdapter = true;
            }
            return shouldUpdateAdapter;
        }
        /// <summary>
        /// Inserts a trip cell right after the trips header. When only the no-data placeholder is
        /// there, it is removed first, so the placeholder and trip cells never appear together.
        /// </summary>
        private void updateMainListWithTrip(cellMapData trip)
        {
            // The header is at 2 when collapsed and at 11 when expanded, so the new trip goes to 3
            // or 12.
            int indexToInsert = _listData.IndexOf(_tripsHeader) + 1;
            if (!_containsTrips)
            {
                _listData.RemoveAt(indexToInsert);
                _containsTrips = true;
            }
            _listData.Insert(indexToInsert, trip);
        }
        /// <summary>
        /// Binds a fresh liveCellAdapter over the same _listData and subscribes Cell_Click to it,
        /// then notifies it on the UI thread. When the fragment has no activity, the notify is
        /// skipped.
        /// </summary>
        private void updateAdapter()
        {

            _listAadapter = new liveCellAdapter(_listData, clsSystem.LayoutGrid, false, this);
            _listAadapter.OnCell_Click += Cell_Click;
            _liveRecView.SetAdapter(_listAadapter);

            Activity?.RunOnUiThread(new Action(() =>
            {
                _listAadapter.NotifyDataSetChanged();
            }));
        }
        #endregion
        /// <summary>
        /// Runs on each live timer tick and does nothing when live data is not active or the
        /// fragment has no activity. Otherwise, on the UI thread, it updates the marker and camera,
        /// refreshes five detail texts, and then either rebuilds both lists or adds cells for new
        /// trips. Any exception inside is caught, and the rest of that update is skipped.
        /// </summary>
        private void UpdateUI(object sender, UpdateLiveEventsArgs e)
        {
            if (e.LiveResult == clsEnums.eGetLiveResult.dataNotActive)
                return;

            if (Activity == null)
                return;

            Activity.RunOnUiThread(new Action(() =>
            {
                try
                {
                    LatLng liveUnitLocation = clsSystem.GetLatLng(clsSystem.TransfterLive.LiveUnit.Location);

                    // The off status shares the idle pin, while EMERGENCY and any unlisted status
                    // use the error pin, the same mapping as in OnMapReady.
                    switch (clsSystem.TransfterLive.LiveUnit.Status)
                    {
                        case eUnitStatus.moving:
                            _locationMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_moving));
                            break;
                        case eUnitStatus.idle:
                            _locationMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_idle));
                            break;
                        case eUnitStatus.off:
                            _locationMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_idle));
                            break;
                        case eUnitStatus.UNDERSERVICE:
                            _locationMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_service));
                            break;
                        case eUnitStatus.EMERGENCY:
                            _locationMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_error));
                            break;
                        default:
                            _locationMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_error));
                            break;
                    }

                    _locationMarker.Position = liveUnitLocation;

                    // Stored even when unlocked; only the camera animation depends on the lock.
                    _cameraPosition.Target = liveUnitLocation;
                    if (_isLockedOnUnit)
                    {
                        _map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(_cameraPosition));
                    }

                    // Only these five texts are refreshed per tick. Model, plate number,
                    // description and remarks change only when BuildList recreates the cells on a
                    // full update.
                    _odometer.SetText(clsSystem.TransfterLive.LiveUnit.DistanceDesription);
                    _engingHours.SetText(clsSystem.TransfterLive.LiveUnit.EngineHoursDescription);
                    _heading.SetText(clsSystem.TransfterLive.LiveUnit.HeadingDesription);
                    _gsmSingalQality.SetText(clsSystem.TransfterLive.LiveUnit.SignalDesription);
                    _gpsSetellites.SetText(clsSystem.TransfterLive.LiveUnit.GpsDescription);

                    // A full update rebuilds both lists from scratch, which also collapses the
                    // unit details and recreates the detail cells from the latest data.
                    if (e.LiveResult == clsEnums.eGetLiveResult.fullUpdate)
                    {
                        initGaugesList();
                        initMainList();

                        return;
                    }

                    //if reached here, then it is not a full update 
                    _gaugeCellAdapter.NotifyDataSetChanged();
                    _listAadapter.NotifyDataSetChanged();

                    //Only here if it is not a full update
                    bool listChanged = false;

                    //if we got more trips, add them to datasource
                    // Empty trips get no cell, as in BuildList.
                    List<liveTrip> trips = clsSystem.LiveTrips.FindAll(trip => trip.Trip != null && trip.Trip.Count > 0);
                    // Compares the number of trips with points against the trip cells already
                    // shown; any difference marks the list as changed and leads to an adapter
                    // rebuild.
                    if (trips.Count != CellTypeCount(typeof(cellMapData)))
                    {
                        listChanged = true;
                        // Trips are added from the end of the list down to the trip-cell count
                        // taken before the first insert. Because each one is inserted at the top of
                        // the trip section, the new trips keep their LiveTrips order. For example,
                        // with 2 cells and 4 trips, i=3 and then i=2 are inserted.
                        for (int i = trips.Count - 1, tripCells = CellTypeCount(typeof(cellMapData)); i >= tripCells; i--)
                        {
                            updateMainListWithTrip(new cellMapData(trips[i]));
                        }
                    }

                    if (listChanged)
                        updateAdapter();
                }
                catch
                {
                }
            }));
        }
        /// <summary>
        /// Only expand and collapse clicks change the list, and the adapter is rebuilt only when
        /// expandGauges reports a change.
        /// </summary>
        private void Cell_Click(object sender, LiveCellAdapterEventsArgs e)
        {
            bool shouldUpdateAdapter = false;

            shouldUpdateAdapter |= expandGauges(e.DataSetIndex);

            if (shouldUpdateAdapter)
                updateAdapter();
        }

        /// <summary>
        /// Turns following back on and, once the map exists, animates straight to the unit's
        /// current location.
        /// </summary>
        void lockOnUnit_Click(object sender, EventArgs e)
        {
            _isLockedOnUnit = true;

            // Before OnMapReady there is no camera to move; OnMapReady centres on the unit itself.
            if (_map == null)
                return;

            _cameraPosition.Target = clsSystem.GetLatLng(clsSystem.TransfterLive.LiveUnit.Location); 

            //center on bus
            if (_isLockedOnUnit)
            {
                _map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(_cameraPosition));
            }
        }
        /// <summary>
        /// Records one analytics click the first time the app bar offset is non-zero, that is, the
        /// first time the bar has been scrolled away from fully expanded.
        /// </summary>
        private void FrgLiveMap_OffsetChanged(object sender, AppBarLayout.OffsetChangedEventArgs e)
        {
            if (_didScrollAtLeastOnce)
                return;

            if (Math.Abs(e.VerticalOffset) > 0)
            {
                _didScrollAtLeastOnce = true;
                clsSystem.CustomerSucess.AddBtnClick("Live", "Did Reveal Trips List");
            }
        }


        #region google map
        /// <summary>
        /// Adds a SupportMapFragment into fragLiveMap_map with its camera on the unit (zoom 15,
        /// bearing 155) and no zoom controls, then asks for the map asynchronously. When nothing is
        /// committed, _mapFragment stays null, no callback arrives and _map stays null.
        /// </summary>
        private void initMap()
        {
            //From here https://stackoverflow.com/questions/10997971/why-is-my-embedded-map-not-showing-up-in-my-fragment
            Android.Support.V4.App.FragmentTransaction myTransaction = ChildFragmentManager.BeginTransaction();

            // The map fragment is created only when the live unit is known. Otherwise there is no
            // map to ask for.
            if (_mapFragment == null)
            {
                GoogleMapOptions mapOptions = new GoogleMapOptions()
                    .InvokeMapType(GoogleMap.MapTypeNormal)
                    .InvokeZoomControlsEnabled(false)
                    .InvokeScrollGesturesEnabled(true)
                    .InvokeCompassEnabled(true);

                CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
                if(clsSystem.TransfterLive != null && clsSystem.TransfterLive.LiveUnit != null)
                {
                    LatLng currentLocation = clsSystem.GetLatLng(clsSystem.TransfterLive.LiveUnit.Location);

                    builder.Target(currentLocation);
                    builder.Zoom(15);
                    builder.Bearing(155);
                    CameraPosition cameraPosition = builder.Build();
                    mapOptions.InvokeCamera(cameraPosition);

                    _mapFragment = SupportMapFragment.NewInstance(mapOptions);
                    myTransaction.Add(Resource.Id.fragLiveMap_map, _mapFragment, "frgDashbordMap_map");
                    myTransaction.Commit();
                }
            }
            // Also reached when the fragment already exists, in which case it only requests the
            // callback again.
            _mapFragment?.GetMapAsync(this);
        }
        /// <summary>
        /// Stores the map and prepares what UpdateUI and the buttons use. That means padding of one
        /// grid span at the top and two at the bottom, a camera position at the unit with zoom 15,
        /// and the unit marker with its status icon.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;

            int bottomSpan = 2;
            _map.SetPadding(0, _controlManager.heightBySpan(1.0d), 0, _controlManager.heightBySpan(bottomSpan));


            LatLng currentLocation = clsSystem.GetLatLng(clsSystem.TransfterLive.LiveUnit.Location);

            CameraPosition.Builder builder = CameraPosition.InvokeBuilder();
            builder.Target(currentLocation);
            builder.Zoom(15);
            _cameraPosition = builder.Build();
            
            _map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(_cameraPosition));

            // Clears any markers and shapes already on the map before the unit marker is added.
            _map.Clear();

            // create marker
            _marker = new MarkerOptions();
            _marker.SetPosition(currentLocation);
            _marker.SetTitle("This is somewhere");

            switch (clsSystem.TransfterLive.LiveUnit.Status)
            {
                case eUnitStatus.moving:
                    _marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_moving));
                    break;
                case eUnitStatus.idle:
                    _marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_idle));
                    break;
                case eUnitStatus.off:
                    _marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_idle));
                    break;
                case eUnitStatus.UNDERSERVICE:
                    _marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_service));
                    break;
                case eUnitStatus.EMERGENCY:
                    _marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_error));
                    break;
                default:
                    _marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.pin_error));
                    break;
            }

            // Anchors the bottom centre of the pin image on the location, so the tip of the pin
            // marks the unit.
            _marker.Anchor(0.5f, 1);

            _locationMarker = _map.AddMarker(_marker);

            PolygonOptions pOptions = new PolygonOptions();
            pOptions.Add(new LatLng(50.897778, 3.013333));
            pOptions.Add(new LatLng(50.897900, 3.013200));
            pOptions.Add(new LatLng(50.897200, 3.013320));
            _map.AddPolygon(pOptions);

            // Shows the device's own location layer while hiding the built-in button that
            // recentres on it.
            _map.MyLocationEnabled = true;
            _map.UiSettings.MyLocationButtonEnabled = false;

            _map.CameraMoveStarted += _map_CameraMoveStarted;
        }

        /// <summary>
        /// Only a user gesture turns following off; moves started by AnimateCamera report a
        /// different reason and keep the lock.
        /// </summary>
        private void _map_CameraMoveStarted(object sender, GoogleMap.CameraMoveStartedEventArgs e)
        {
            if(e.Reason == GoogleMap.OnCameraMoveStartedListener.ReasonGesture)
            {
                _isLockedOnUnit = false;
            }
        }

        /// <summary>
        /// Switches between the normal and hybrid map types and sets the button background to the
        /// drawable for the other mode.
        /// </summary>
        void Toggle_Click(object sender, EventArgs e)
        {
            // Before OnMapReady there is no map to switch.
            if (_map == null)
                return;

            switch (currentMap)
            {
                case toggleOptions.normal:
                    currentMap = toggleOptions.hybrid;
                    _map.MapType = GoogleMap.MapTypeHybrid;
                    Activity.RunOnUiThread(new Action(() =>
                    {
                        _controlManager[Resource.Id.fragLiveMap_toggle].Background = sBitmapDrawables.frgLiveMap_showOnMap;
                    }));
                    break;
                case toggleOptions.hybrid:
                    currentMap = toggleOptions.normal;
                    _map.MapType = GoogleMap.MapTypeNormal;
                    Activity.RunOnUiThread(new Action(() =>
                    {
                        _controlManager[Resource.Id.fragLiveMap_toggle].Background = sBitmapDrawables.frgLiveMap_showOnSat;
                    }));
                    break;
            }
        }

        /// <summary>
        /// Parses a braced pair like the example below. It drops the first and last characters,
        /// splits the rest on the comma and reads each part with the invariant culture, so a dot is
        /// always the decimal separator. Any parse or index failure returns 0,0 instead of
        /// throwing.
        /// </summary>
        private LatLng convertLatLng(string location)
        {
            try
            {
                // remove first and last symbos
                //{24.4629325,54.3066414}
                location = location.Remove(0, 1);
                location = location.Remove(location.Length - 1, 1);

                // split the long and lat
                string[] latLng = location.Split(new string[] { "," }, StringSplitOptions.None);

                // convert to doubles
                return new LatLng(Convert.ToDouble(latLng[0], System.Globalization.CultureInfo.InvariantCulture),
                                    Convert.ToDouble(latLng[1], System.Globalization.CultureInfo.InvariantCulture));
            }
            catch
            {
                return new LatLng(0, 0);
            }
        }
        #endregion
    }

    /// <summary>
    /// Drag callback that refuses every drag; disableScrollingOverMap installs it on the app bar.
    /// </summary>
    public class MyDragCallBack : AppBarLayout.Behavior.DragCallback
    {
        public override bool CanDrag(Java.Lang.Object @object)
        {
            return false;
        }
    }
}
