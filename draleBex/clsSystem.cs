/*
 * Holds the app's process-wide state as static members: lazily created services such as the HTTP
 * client, database manager and user state, the current selections, the live-data collections, and
 * helpers for dialogs, drawables, connectivity and gauges. Some selections are stored as JSON
 * under fixed keys: Load reads them through clsApplication.getValueForKey, and the Save methods
 * write them with DBManager.setKVPair. A one-second timer drives live updates. Subscribers to
 * LiveTimerElapsed get a countdown event on each tick, and about every eleventh tick they get the
 * result of a live fetch. A customer-success session snapshot is stored after every second such
 * fetch. Logout clears most of this state, saves the user state and returns to the login screen.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.App;
using Android.Net;
using System.Net.Http;
using System.Threading.Tasks;
using draleBex.Data;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using x_Android;
using System;
using Xamarin.Essentials;
using System.Timers;
using Android.Locations;
using Android.Gms.Maps.Model;
using x_commonOTOTOiOS;
using x_coreOTOTOiOS;
using Android.Gms.Location;
using x_coreCustomerSuccess;
using Color = Android.Graphics.Color;
using liveTrip = draleBex.Data.liveTrip;
using alertsLogEntry = draleBex.Data.alertsLogEntry;

namespace draleBex
{
    public static class clsSystem
    {
        /// <summary>
        /// Counts the timer ticks since the last live fetch. updateLiveTimer raises it from 0 up to
        /// UPDATE_INTERVAL, and UpdateLive sets it back to 0.
        /// </summary>
        private static int _updateCounter = 0;
        /// <summary>
        /// Counts the live fetches since the last customer-success backup. BackUpCustomerSuccess
        /// sets it back to 0.
        /// </summary>
        private static int _backupCounter = 0;
        public const string APP_VERSION = "1.20";
        public static string APP_BuildVersion 
        {
            // Reads the version name from the installed package on every access, so it follows the
            // build and not the APP_VERSION constant.
            get { return Application.Context.ApplicationContext.PackageManager
                           .GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionName; }
        }
        #region Const Widths Heights

        /// <summary>
        /// These maxima are the divisors in GetGaugeLevel. MAX_FUEL_LEVEL (100) is also the percent
        /// scale there, so each gauge reading becomes 0 to 100.
        /// </summary>
        public const double MAX_SPEED_LEVEL = 150.0;
        public const double MAX_FUEL_LEVEL = 100.0;
        public const double MAX_BATTERY_VOLTAGE_LEVEL_VEHICLE = 18.0;
        public const double MAX_BATTERY_VOLTAGE_LEVEL_TRUCK = 36.0;
        public const double MAX_RPM_LEVEL = 5000.0;

        #endregion

        #region Keys Section

        /// <summary>
        /// Keys for values held in the app's key-value store. Some are read and written here
        /// through Load, SaveAsync and setKVPair.
        /// </summary>
        public const string KEY_SCREEN_WIDTH = "ScreenWidth";
        public const string KEY_SCREEN_HEIGHT = "ScreenHeight";
        public const string KEY_TOKEN = "Token";
        public const string KEY_LAYOUT_GRID = "LayoutGrid";
        public const string KEY_SELECTED_ITEM_NAME = "SelectedItemName";
        public const string KEY_SELECTED_OBJECT_TYPE = "SelectedObjectType";
        public const string KEY_SELECTED_OBJECT_ID = "SelectedItemID";
        public const string KEY_THIRTY_DAYS_SUMMARY = "ThirtyDaysSummary";
        public const string KEY_SEVEN_DAYS_SUMMARY = "SevenDaysSummary";
        public const string KEY_ANALYTICS_HINTS = "AnalyticsHints";
        public const string KEY_LIVE_UNITS = "LiveUnits";
        public const string KEY_LIVE_TRIPS = "LiveTrips";
        public const string KEY_ALERTS_LOG = "AlertsLog";
        public const string KEY_TRANSFER_LIVE = "TransferLive";
        public const string KEY_ANALYTICS_GRAPH_RAW_DATA_SET = "GraphRawDataSet";
        public const string KEY_WELCOME_ANALYTICS_E_SCORE = "WelcomeAnalyticsEScore";
        public const string KEY_CUSTOMER_SUCCESS = "CustomerSuccess";

        #endregion

        #region properties

        private static Context _context = null;
        public static Context Context
        {
            get
            {
                // Falls back to the application context when no context has been set, so the
                // getter never returns null unless Application.Context is null.
                if (null == _context)
                {
                    _context = Application.Context;
                }
                return _context;
            }
            set
            {
                _context = value;
            }
        }


        private static GridManager _layoutGrid = null;
        public static GridManager LayoutGrid
        {
            get
            {
                if (null == _layoutGrid)
                {
                    // On first read, blocks on the stored grid, or uses a new GridManager when the
                    // key is missing or cannot be deserialized. The setter writes the new grid
                    // straight back under the same key.
                    _layoutGrid = Load<GridManager>(KEY_LAYOUT_GRID, new GridManager()).Result;
                }
                return _layoutGrid;
            }
            set
            {
                _layoutGrid = value;
                SaveAsync(_layoutGrid, KEY_LAYOUT_GRID);
            }
        }

        private static string _token = null;
        public static string Token
        {
            get
            {
                // Turns a null token into an empty string, so callers can compare it without a
                // null check. The setter still accepts null.
                if (null == _token) { _token = string.Empty; }
                return _token;
            }
            set { _token = value; }
        }

        private static DbManager _dbManager = null;
 
        public static DbManager DBManager
        {
            get
            {
                if (null == _dbManager) { _dbManager = new DbManager(); }
                return _dbManager;
            }
            set { _dbManager = value; }
        }

        private static x_AndroidViews.clsUserState _state = null;
        public static x_AndroidViews.clsUserState State
        {
            get
            {
                if (_state == null)
                {
                    // Loaded once from the database and then cached. Logout changes fields on this
                    // cached object and then saves it back with DBManager.updateState.
                    _state = clsSystem.DBManager.getState();
                }
                return _state;
            }
            set { _state = value; }
        }

        /// <summary>
        /// Has the same lazy load as State.
        /// </summary>
        public static x_AndroidViews.clsUserState GetState()
        {
            if (_state == null)
            {
                _state = clsSystem.DBManager.getState();
            }
            return _state;
        }

        private static HttpClient _client = null;
        /// <summary>
        /// _client object name.
        /// </summary>
        public static HttpClient Client
        {
            get
            {
                if (null == _client)
                {
                    // Created on first use with an 85-second timeout. Logout sets the field to
                    // null, so the next access builds a new client.
                    _client = new HttpClient();
                    _client.Timeout = new TimeSpan(0, 0, 85);
                }
                return _client;
            }
        }

        private static string _selectedItemName = null;
        /// <summary>
        /// _selectedItemName object name.
        /// </summary>
        public static string SelectedItemName
        {
            get
            {
                // Loaded from the store on first read, with an empty string as default. Values are
                // stored as JSON, so a stored "\"abc\"" reads back as abc.
                if (_selectedItemName == null) { _selectedItemName = Load<string>(KEY_SELECTED_ITEM_NAME, string.Empty).Result; }
                return _selectedItemName;
            }
            set
            {
                _selectedItemName = value;
                SaveAsync(_selectedItemName, KEY_SELECTED_ITEM_NAME);
            }
        }

        private static string _selectedObjectType = null;
        /// <summary>
        /// _selectedObjectType object name.
        /// </summary>
        public static string SelectedObjectType
        {
            get
            {
                // Defaults to "u" and is never persisted, unlike the selected item name and id.
                // Logout sets it to "f".
                if (_selectedObjectType == null) { _selectedObjectType = "u"; }
                return _selectedObjectType;
            }
            set
            {
                _selectedObjectType = value;
            }
        }


        private static string _selectedObjectId = null;
        public static string SelectedObjectId
        {
            get
            {
                // Lazily loaded with an empty-string default. The setter persists each new value,
                // so Logout's "-1" is stored as well.
                if (_selectedObjectId == null) { _selectedObjectId = Load<string>(KEY_SELECTED_OBJECT_ID, string.Empty).Result; }
                return _selectedObjectId;
            }
            set
            {
                _selectedObjectId = value;
                SaveAsync(_selectedObjectId, KEY_SELECTED_OBJECT_ID);
            }
        }

        private static analyticsSummary _analyticsThirtyDaysSummary = null;
        public static analyticsSummary AnalyticsThirtyDaysSummary
        {
            get
            {
                if (_analyticsThirtyDaysSummary == null)
                {
                    _analyticsThirtyDaysSummary = new analyticsSummary();
                }
                return _analyticsThirtyDaysSummary;
            }
            set
            {
                _analyticsThirtyDaysSummary = value;
            }
        }

        private static analyticsSummary _analyticsSevenDaysSummary = null;
        public static analyticsSummary AnalyticsSevenDaysSummary
        {
            get
            {
                if (_analyticsSevenDaysSummary == null)
                {
                    _analyticsSevenDaysSummary = new analyticsSummary();
                }
                return _analyticsSevenDaysSummary;
            }
            set
            {
                _analyticsSevenDaysSummary = value;
            }
        }

        /// <summary>
        /// Must be set before SendSosAsync can send anything. While it is null, that method returns
        /// false.
        /// </summary>
        public static FusedLocationProviderClient LocationProvider { get; set; }

        private static List<analyticsHint> _analyticsHints = null;
        public static List<analyticsHint> AnalyticsHints
        {
            get
            {
                if (_analyticsHints == null)
                {
                    _analyticsHints = new List<analyticsHint>();
                }
                return _analyticsHints;
            }
            set
            {
                _analyticsHints = value;
            }
        }


        private static List<liveUnits> _liveUnits = null;
        public static List<liveUnits> LiveUnits
        {
            get
            {
                if (null == _liveUnits)
                {
                    _liveUnits = new List<liveUnits>();
                }
                return _liveUnits;
            }
            set
            {
                _liveUnits = value;
            }
        }

        private static List<liveTrip> _liveTrips = null;
        public static List<liveTrip> LiveTrips
        {
            get
            {
                if (null == _liveTrips)
                {
                    _liveTrips = new List<liveTrip>();
                }
                return _liveTrips;
            }
            set
            {
                _liveTrips = value;
            }
        }

        public static PriraliaSummaryInfo SummaryInfo { get; set; }

        private static List<alertsLogEntry> _alertsLog = null;
        public static List<alertsLogEntry> AlertsLog
        {
            get
            {
                if (_alertsLog == null)
                {
                    _alertsLog = new List<alertsLogEntry>();
                }
                return _alertsLog;
            }
            set
            {
                _alertsLog = value;
            }
        }


        private static transferLive _transferLive = null;
        public static transferLive TransfterLive
        {
            get
            {
                if (null == _transferLive)
                {
                    _transferLive = new transferLive();
                }
                return _transferLive;
            }
            set
            {
                _transferLive = value;
            }
        }

        /// <summary>
        /// Not lazily created. Until a value is assigned, it holds the enum's default value. Logout
        /// sets it to eWelcomeScore.unknown.
        /// </summary>
        private static eWelcomeScore _currentWelcomeScore;
        public static eWelcomeScore CurrentWelcomeScore
        {
            get
            {
                return _currentWelcomeScore;
            }
            set
            {
                _currentWelcomeScore = value;
            }
        }

        #endregion

        #region helpers

        /// <summary>
        /// Reads the stored string for the key and deserializes it as T. It returns defaultVal,
        /// cast to T, when the result is null or when the read or the deserialization throws, for
        /// example on a missing key or bad JSON.
        /// </summary>
        public static async Task<T> Load<T>(string key, object defaultVal)
        {
            try
            {
                string data = await clsApplication.getValueForKey(key);
                T value = JsonConvert.DeserializeObject<T>(data);
                if (value == null)
                {
                    return (T)defaultVal;
                }
                return value;
            }
            catch { return (T)defaultVal; }
        }

        /// <summary>
        /// Unlike SaveAsync, this returns the store's result and lets exceptions from the write
        /// reach the caller.
        /// </summary>
        public static bool SaveSynchronously(object obj, string key)
        {
            var strSerialized = JsonConvert.SerializeObject(obj);
            return DBManager.setKVPair(key, strSerialized);
        }

        /// <summary>
        /// Serializes and writes right away on the calling thread. It ignores the store's result
        /// and swallows exceptions from the write, but not those from serialization.
        /// </summary>
        public static void SaveAsync(object obj, string key)
        {
            var strSerialized = JsonConvert.SerializeObject(obj);
            try
            {
                DBManager.setKVPair(key, strSerialized);
            }
            catch { }
        }



        /// <summary>
        /// Cache of the structure tree: _treeDict maps each item's ID, as a string, to the item,
        /// and _treeList holds a search wrapper for each item. Within this class only
        /// BuildTreeCollections fills them, and ResetPelrivanTree clears them.
        /// </summary>
        private static Dictionary<string,treeBase> _treeDict = null;
        private static List<_cellSearch> _treeList = null;

        public static async Task<Dictionary<string, treeBase>> GetTreeDict()
        {
            // Asks the web API for the structure only while the dictionary is unset. It then
            // returns whatever _treeDict holds after that call.
            if (null == _treeDict)
            {
                await webAPIManager.GetStructure();
                await Task.Run(() => 
                     { System.Console.WriteLine(""); }
                  );
            }
            return _treeDict;
        }

        public static async Task<List<_cellSearch>> GetTreeList()
        {
            // Has no fetch of its own. It goes through GetTreeDict, which fills both collections
            // together.
            if (null == _treeList)
            {
                await GetTreeDict();
            }
            return _treeList;
        }

        public static bool BuildTreeCollections(List<treeBase> treeList)
        {
            // Both collections are replaced before the loop. After an empty input they are empty
            // rather than null, so later GetTreeDict calls do not fetch again.
            _treeDict = new Dictionary<string, treeBase>();
            _treeList = new List<_cellSearch>();
            foreach (treeBase item in treeList)
            {
                _cellSearch instance = new _cellSearch(item);
                // If two items share an ID, the later one replaces the earlier one in the
                // dictionary, but both stay in the list. So the list can be longer than the
                // dictionary.
                _treeDict[item.ID.ToString()] = item;
                _treeList.Add(instance);
            }
            // True when at least one distinct ID was added. An empty input gives false.
            if (_treeDict.Count > 0){ return true;}
            return false;
        }

        public static void ResetPelrivanTree()
        {
            // Setting both collections to null makes the next GetTreeDict or GetTreeList call
            // fetch the structure again.
            _treeDict = null;
            _treeList = null;
        }

        public static event EventHandler<UpdateLiveEventsArgs> LiveTimerElapsed
        {
            // Subscribing is what starts live updates: it creates the timer if needed, adds the
            // handler once, and starts the timer if it is stopped.
            add
            {
                if (null == _transferLiveTimer)
                {
                    InitUpdateTimer();
                }


                // Skips a handler that is already in the invocation list, so subscribing the same
                // handler twice does not make it fire twice per tick.
                if (null == _liveTimerElapsed || !_liveTimerElapsed.GetInvocationList().Contains(value) )
                {
                    _liveTimerElapsed += value;
                }

                if (!_transferLiveTimer.Enabled)
                {
                    _transferLiveTimer.Start();
                }
            }
            // Unsubscribing never stops the timer. PauseUpdateLiveTimer does that.
            remove { if (null != _transferLiveTimer) { _liveTimerElapsed -= value; } }
        }

        #endregion

        #region UpdateLive

        public static bool isFromAuto { get; set; } = false;

        public static bool isFirstLiveRequest { get; set; } = true;

        /// <summary>
        /// With the one-second timer, a live fetch starts about every 11 seconds: ten countdown
        /// ticks with the counter at 1 to 10, then the fetch on the next tick.
        /// </summary>
        public const int UPDATE_INTERVAL = 10;
        public const int BACKUP_CUSTOMER_SUCCESS = 2;
        /// <summary>
        /// Starts with an empty delegate so it is non-null before anyone subscribes.
        /// updateLiveTimer can set it to null, and the add accessor then builds it up again.
        /// </summary>
        public static event EventHandler<UpdateLiveEventsArgs> _liveTimerElapsed = delegate { };
        public static Timer _transferLiveTimer;
        public static String SelectedUnittId { get; set; } = string.Empty;
        public static Activity _currentActivity;

        #region Parametrs
        public static string Password { get; set; } = string.Empty;
        public static string DeviceToken { get; set; } = "";
        public static string SosMessage { get; set; } = "";
        public static string SosFailMessage { get; set; } = "";
        public static bool DisplaySosBtn { get; set; } = false;
        public static bool EnableHomeButton { get; set; } = true;
        public static bool IsPasswordExpired { get; set; } = false;
        public static bool HasActiveInternetConnection { get; set; } = true;
        public static bool IsVersionSupported { get; set; } = true;
        public static string VelocityUnits { get; set; } = "Km/H";
        public static string VolumeUnits { get; set; } = "L";
        public static string RPMUnits { get; set; } = "RPM";
        public static bool IsUserOnPremises { get; set; } = false;
        /// <summary>
        /// The secure-storage key whose stored password Logout blanks when asked to.
        /// </summary>
        public static string SECURE_PASS_KEY { get; internal set; } = "SECURE_PASS_ANDROID";
        #endregion

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so each LiveTimerElapsed
        /// handler runs off the UI thread and must move UI work there itself.
        /// </summary>
        public static void InitUpdateTimer()
        {
            if (null == _transferLiveTimer)
            {
                _transferLiveTimer = new Timer(1000);
                _transferLiveTimer.Elapsed += updateLiveTimer;
                _transferLiveTimer.AutoReset = true;
            }
        }

        private static void updateLiveTimer(Object sender, ElapsedEventArgs e)
        {
            // When neither the main frame nor the search view is visible, every subscriber is
            // dropped. The timer keeps ticking, and screens must subscribe again to get events.
            if (!viewMainFrame.isVisible.Val && !viewSearch.isVisible.Val)
            {
                _liveTimerElapsed = null;
            }
            else if (_updateCounter < clsSystem.UPDATE_INTERVAL)
            {
                _updateCounter++;
                // Passes noUpdate with the current count, for example 3 on the third tick after a
                // fetch. Subscribers can use it to show the time left before the next fetch.
                _liveTimerElapsed?.Invoke(null, new UpdateLiveEventsArgs(clsEnums.eGetLiveResult.noUpdate, _updateCounter));
            }
            else
            {
                // Called without await, so the fetch runs while the timer keeps firing.
                UpdateLive();
            }
        }

        public static void PauseUpdateLiveTimer()
        {
            if (null != _transferLiveTimer)
            {
                _transferLiveTimer.Stop();
            }
        }

        public async static Task UpdateLive()
        {
            clsEnums.eGetLiveResult result = await webAPIManager.GetLive();
            // The counter goes back to 0 only after the fetch returns, whether or not anyone is
            // subscribed.
            _updateCounter = 0;

            // With no subscribers left, it neither raises the event nor counts toward a
            // customer-success backup.
            if (null == _liveTimerElapsed) { return; }
            _liveTimerElapsed.Invoke(null, new UpdateLiveEventsArgs(result, _updateCounter));

            _backupCounter++;
            // With BACKUP_CUSTOMER_SUCCESS at 2, every second fetch that has subscribers stores a
            // session snapshot.
            if (_backupCounter >= clsSystem.BACKUP_CUSTOMER_SUCCESS)
            {
                try
                {
                    BackUpCustomerSuccess();
                }
                catch { }
            }
        }

        public static void BackUpCustomerSuccess()
        {
            // Reset first, so a failed backup still waits another two fetches before the next try.
            _backupCounter = 0;
            try
            {
                // Extra types for clsJson.SerializeToString, so the nested client, screen and
                // action objects in the Session can be serialized.
                Type[] extraTypes = { typeof(SessionClient), typeof(ScreenSession), typeof(ScreenAction), typeof(SessionClientMetaData) };
                var session = CustomerSucess.GetSessionAndroidPRIRALIA();
                // Uses the latest time either main screen was visible as the logout time, not the
                // moment of the backup.
                session.ClientSession.ClientMetaData.LogOutTime = getLastVisibleTimeStamp();
                var strObj = clsJson.SerializeToString<Session>(session, extraTypes);
                try
                {
                    DBManager.setKVPair(clsSystem.KEY_CUSTOMER_SUCCESS, strObj);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Parses both views' last-visible stamps as "yyyy-MM-dd HH:mm:ss" in the current culture
        /// and returns the later one. A stamp that fails to parse stays at DateTime.MinValue, so
        /// the other one wins. When neither parses, it returns the current UTC time.
        /// </summary>
        private static DateTime getLastVisibleTimeStamp()
        {
            var result = DateTime.UtcNow;
            var isValid = false;
            DateTime dtSearch, dtMainFrame;
            if (DateTime.TryParseExact(viewMainFrame.LastVisibleTimeStamp, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dtMainFrame))
                isValid = true;
            if (DateTime.TryParseExact(viewSearch.LastVisibleTimeStamp, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dtSearch))
                isValid = true;
            if (isValid)
            {
                if (dtMainFrame > dtSearch) { result = dtMainFrame; }
                else { result = dtSearch; }
            }
            return result;
        }


        #endregion
        
        #region Misc

        #region public static property

        private static clsEnums.eCurrentFragmentInViewPager _currentPage;
        public static clsEnums.eCurrentFragmentInViewPager CurrentPage
        {
            get
            {
                return _currentPage;
            }

            set
            {
                // Assigning the same page again returns early and changes nothing.
                if (value == _currentPage) { return; }
                _currentPage = value;
            }
        }
        #endregion

        #region public static property

        public static clsEnums.eCurrentMainPage CurrentMainPage { get; set; }

        #endregion

        #region public static property

        public static eImmobilizerState CurrentObjectMobilizedState { get; set; }

        #endregion

        #region CustomerSucess

        private static CustomerSucess _customerSucess = null;
        public static CustomerSucess CustomerSucess
        {
            get
            {
                if (null == _customerSucess)
                {
                    // The grid is given as width x height, for example "4 x 6". It is "Unknown"
                    // when either size is zero. Creating the object loads State and LayoutGrid if
                    // they are not loaded yet.
                    string strGrid = "Unknown";
                    if ((LayoutGrid.Width != 0) && (LayoutGrid.Height != 0))
                        strGrid = LayoutGrid.Width.ToString() + " x " + LayoutGrid.Height.ToString();
                    _customerSucess = new CustomerSucess(State.Username, strGrid);
                }
                return _customerSucess;
            }
            set
            {
                _customerSucess = value;
            }
        }

        #endregion

        #region public static void Logout( )

        /// <summary>
        /// async void, so the caller cannot await it. Code after the call may run before the state
        /// is saved and the login screen opens.
        /// </summary>
        public static async void Logout(Activity currentActivity, bool deletePassword)
        {
            clsSystem.Token = string.Empty;
            // Clears fields on the cached State object. They reach the database only through the
            // updateState call further down.
            clsSystem.State.Host = string.Empty;
            clsSystem.State.Organization = string.Empty;
            clsSystem.State.SelectedFleet = string.Empty;
            clsSystem.SelectedObjectType = "f";
            // These two setters also persist their values, so the stored selection becomes id "-1"
            // with an empty name.
            clsSystem.SelectedObjectId = "-1";
            clsSystem.SelectedItemName = string.Empty;
            clsSystem.SelectedUnittId = string.Empty;
            clsSystem.TransfterLive = new transferLive();
            CurrentMainPage = clsEnums.eCurrentMainPage.Analytics;
            CurrentObjectMobilizedState = 0;
            CurrentWelcomeScore = eWelcomeScore.unknown;
            clsSystem.AlertsLog = new List<alertsLogEntry>();
            clsSystem.LiveTrips = new List<liveTrip>();
            clsSystem.isFirstLiveRequest = true;
            frgAnalytics.IsAvailable = false;
            // Dropping the client makes the next Client access create a new one.
            _client = null;
            viewSearch.ResetFilters();
            await DBManager.updateState(State);

            // When asked, the stored password is overwritten with an empty string in secure storage.
            if (deletePassword)
                await SecureStorage.SetAsync(clsSystem.SECURE_PASS_KEY, string.Empty);

            // Uses the cached customer-success object, creating it from the current username if
            // needed, to record the logout.
            clsSystem.CustomerSucess.AddLoginEvent(CustomerSucess.eLoginEvent.Logout);
            // The transition to the login screen happens only when an activity is passed in. With
            // null, state is cleared but the screen stays.
            if (null != currentActivity)
            {
                TransitionManager.StartTransition(currentActivity, typeof(viewLogin), TransitionManager.eAnimation.fadeIn);
            }

        }

        #endregion

        #region getRectangleBackground

        /// <summary>
        /// Get a rectangle with border and fill configuration.
        /// </summary>
        public static GradientDrawable getRectangleBackground(Color stroke, Color fill)
        {
            GradientDrawable drawable = new GradientDrawable();
            drawable.SetShape(ShapeType.Rectangle);
            drawable.SetColor((int)fill);
            // The border is 1 pixel wide. SetStroke takes its width in pixels, not dp.
            drawable.SetStroke(1, stroke);
            return drawable;
        }

        #endregion

        #region getOvalBackground

        /// <summary>
        /// Get an oval with border and fill configuration.
        /// </summary>
        public static GradientDrawable getOvalBackground(Color stroke, Color fill)
        {
            GradientDrawable drawable = new GradientDrawable();
            drawable.SetShape(ShapeType.Oval);
            drawable.SetColor((int)fill);
            drawable.SetStroke(1, stroke);
            return drawable;
        }

        #endregion

        #region GetConnectivityStatic

        /// <summary>
        /// Returns none for a null context, a missing connectivity service, no active network, or
        /// any network type other than mobile or Wi-Fi.
        /// </summary>
        public static clsEnums.eConnectivityType GetConnectivityStatic(Android.Content.Context context)
        {
            clsEnums.eConnectivityType resault = clsEnums.eConnectivityType.none;

            if (null == context) { return resault; }
            var connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            if (null == connectivityManager) { return resault; }
            if (null == connectivityManager.ActiveNetworkInfo) { return resault; }
            switch (connectivityManager.ActiveNetworkInfo.Type)
            {
                case ConnectivityType.Mobile:
                    resault = clsEnums.eConnectivityType.mobile;
                    break;
                case ConnectivityType.Wifi:
                    resault = clsEnums.eConnectivityType.wifi;
                    break;
                default:
                    break;
            }
            return resault;
        }

        #endregion

        #region goToConnectionSettings

        public static void goToConnectionSettings(Activity context)
        {
            // Opens the system wireless settings screen on top of the given activity.
            var settingIntent = new Android.Content.Intent(Android.Provider.Settings.ActionWirelessSettings);
            context.StartActivity(settingIntent);
        }

        #endregion


        /// <summary>
        /// Returns true only for the doneCatption button. The cancel button, or closing the dialog
        /// with no button, returns false. If doneCatption is empty, the dialog has only the cancel
        /// button, so the result is always false.
        /// </summary>
        public async static Task<bool> showDialogWithMessageAsync(Activity context, string msg, string cancelCaption, string doneCatption)
        {
            // The dialog is built on the calling thread, and Show is posted to the UI thread with
            // RunOnUiThread.
            Android.App.AlertDialog.Builder userInputDialog = new Android.App.AlertDialog.Builder(context, Resource.Style.AppCompatAlertDialogStyle);
            bool result = false;
            bool should_wait = true;

            userInputDialog.SetMessage(msg);

            userInputDialog.SetNeutralButton(cancelCaption, (e, p) =>
            {
                result = false;
                userInputDialog.Dispose();
                should_wait = false;
            });

            if (doneCatption != string.Empty)
            {
                userInputDialog.SetNegativeButton(doneCatption, (e, p) =>
                {
                    result = true;
                    userInputDialog.Dispose();
                    should_wait = false;
                });
            }

            context.RunOnUiThread(() =>
            {
                userInputDialog.Show().CancelEvent += (e, p) => should_wait = false;
            });

            // Yields to the UI thread while waiting. A button handler clears should_wait, and so
            // does closing the dialog without a button (for example with Back), leaving false.
            while (should_wait) { await wait_result(0.05); }
            return result;
        }

        /// <summary>
        /// Fire-and-forget: callers cannot await it and it returns no result. The message has no
        /// buttons and closes by itself.
        /// </summary>
        public async static void showBreifMessage(Activity context, string msg)
        {
            Android.App.AlertDialog.Builder userInputDialog = new Android.App.AlertDialog.Builder(context, Resource.Style.AppCompatAlertDialogStyle);
            bool should_wait = true;
            Android.App.AlertDialog dialog = null;

            userInputDialog.SetMessage(msg);

            //no button ot cancel...


            context.RunOnUiThread(() =>
            {
                // dialog is assigned on the UI thread. The dismiss call is also posted to the UI
                // thread, after the wait.
                dialog = userInputDialog.Show();
            });

            // The loop runs once. It shows the message for about half a second, then dismisses the
            // dialog and disposes the builder on the UI thread.
            while (should_wait)
            {
                await wait_result(0.5);
                context.RunOnUiThread(() =>
                {
                    dialog.Dismiss();
                    userInputDialog.Dispose();
                });
                should_wait = false;
            }
        }

        #region GetGaugeLevel

        /// <summary>
        /// Scales a reading to a 0 to 100 gauge level: value / max * 100, rounded and then clamped.
        /// For example, "75" with a max of 150 gives 50, and "9" with a max of 18 (vehicle battery)
        /// also gives 50. Placeholders "-" or " - ", null and empty give 0.
        /// </summary>
        public static int GetGaugeLevel(string strLevel, double constMaxLevel)
        {
            if ((strLevel == "-") || (string.IsNullOrEmpty(strLevel)) || (strLevel == " - ")) { return 0; }
            try
            {
                var value = Convert.ToInt32((Convert.ToDouble(strLevel) / constMaxLevel) * clsSystem.MAX_FUEL_LEVEL);
                if (value > 100) { return 100; }
                if (value < 0) { return 0; }
                return value;
            }
            catch (FormatException) { return 0; }
        }

        #endregion

        #region GetLatLng

        public static LatLng GetLatLng(clsCoord coord)
        {
            return new LatLng(coord.lat, coord.lng);

        }

        #endregion

        public async static Task<bool> SendSosAsync()
        {
            // Returns false when no location provider has been set or the device has no last known
            // location. Otherwise it returns the web API's answer.
            if (null == LocationProvider) { return false; }
            var location = await LocationProvider.GetLastLocationAsync();
            if (null == location) { return false; }
            return await webAPIManager.SendSosRequest(location);
        }

        /// <summary>
        /// Waits in 50 ms steps, so 0.05 seconds means one delay and 0.5 seconds means ten. When
        /// the loop ends the remainder is no longer positive, so the returned value is false.
        /// </summary>
        private static async Task<bool> wait_result(double timeout_Seconds)
        {
            timeout_Seconds = timeout_Seconds * 1000;
            while (timeout_Seconds > 0)
            {
                await Task.Delay(50);
                timeout_Seconds = timeout_Seconds - 50;
            }
            return (timeout_Seconds > 0);
        }

        #endregion
    }
}
