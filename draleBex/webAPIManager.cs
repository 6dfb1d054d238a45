/*
 * Calls the tracking web service over HTTP with the shared clsSystem.Client, turns the JSON
 * replies into objects, and writes the results into clsSystem state, the tree manager or the
 * analytics fragment. AttemptLogin picks the service host, which differs for some client username
 * prefixes, and stores the token and settings. Every later call builds its address from
 * BASE_URI_PRODUCTION as login left it, so login has to run first. Each address passes through
 * serviceUri, which can redirect it to a server named by an environment variable. Most methods
 * swallow exceptions and report false, null or noUpdate. GetLive also refuses to run while an
 * earlier call is still in progress.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Android.Content.PM;
using System.Web;
using x_commonOTOTOiOS;
using Android.Locations;
using Android.Graphics;
using Android.Telephony;
using x_AndroidViews;
using x_coreCustomerSuccess;
using Android.App;
using x_coreOTOTOiOS;
using draleBex.Data;
using Android.OS;

namespace draleBex
{
    public static class webAPIManager
    {
        #region Consts

        /// <summary>
        /// Paths ending in "?" or "=" get their query values appended by plain string
        /// concatenation. Resolving them against a base URI that ends in "/" keeps the
        /// "ServicePRIRALIA/" segment. Without that trailing slash, the last segment would be
        /// replaced.
        /// </summary>
        public const string RELATIVE_SUMMARY = "Mobile/GetSummary?assetType=";
        public const string RELATIVE_LOGIN = "Mobile/Login?";
        public const string RELATIVE_LIVE = "Mobile/GetLive?assetID=";
        public const string RELATIVE_SOS = "Mobile/RequestSOS?unitId=";
        public const string RELATIVE_GET_STRUCTURE = "Mobile/GetStructure";
        public const string RELATIVE_UPDATE_SEARCH = "Mobile/GetSearchUpdate?assetsToUpdate=";
        public const string RELATIVE_SET_IMMOBILIZER = "Mobile/SetImmobilizer?unitId=";
        public const string RELATIVE_CUSTOMER_SUCCESS = "Mobile/AddCustomerSuccess?session=";
        public const string RELATIVE_UPDATE_SUMMARY = "Mobile/UpdateSummaryInfo?unitId=";
        public const string RELATIVE_TEST = "Mobile/Test";

        /// <summary>
        /// These are mutable statics rather than constants, because AttemptLogin overwrites them
        /// and createBaseUri reads the current value.
        /// </summary>
        public static string BASE_URI_PRODUCTION = "https://api.tracking.example/ServicePRIRALIA/";
        public static string BASE_URI_STAGING = "https://staging.tracking.example/ServicePRIRALIA/";
        public static string CUSTOMER_SUCCESS_URI = "https://ops.tracking.example/CustomerSuccess/LogCustomerSuccess";

        #endregion

        #region events

        /// <summary>
        /// The empty delegate means raising the event needs no null check, even when nothing has
        /// subscribed.
        /// </summary>
        public static event EventHandler<UpdateSearchEventArgs> UpdatedSearch = delegate { };

        #endregion

        /// <summary>
        /// Builds from the production address as last set by AttemptLogin, after any environment
        /// override.
        /// </summary>
        private static Uri createBaseUri()
        {
            return serviceUri(BASE_URI_PRODUCTION);
        }

        // With DRALEBEX_SERVER set (e.g. http://127.0.0.1:5080) a service URI is rebased onto it, keeping its path.
        private static Uri serviceUri(string uri)
        {
            string server = System.Environment.GetEnvironmentVariable("DRALEBEX_SERVER");
            return string.IsNullOrEmpty(server) ? new Uri(uri) : new Uri(new Uri(server), new Uri(uri).AbsolutePath);
        }

        /// <summary>
        /// Returns the parsed login reply, or null on a connection error, a non-success status or a
        /// reply that cannot be parsed. Callers must check IsVersionSupported and ResultCode
        /// themselves.
        /// </summary>
        public static async Task<transferLogin> AttemptLogin()
        {
            // Both addresses are reset on each attempt, so an earlier client-prefixed login does
            // not leave later requests on that client's host.
            BASE_URI_PRODUCTION = "https://api.tracking.example/ServicePRIRALIA/";
            BASE_URI_STAGING = "https://staging.tracking.example/ServicePRIRALIA/";
            var baseUri = serviceUri(BASE_URI_PRODUCTION);

            try
            {
                string uuid = Build.Serial;
			    string androidVersion = Build.VERSION.Release;

                //get credentials from DB
                clsUserState state = clsSystem.GetState();

                //Special cases for clients that have their own URL
                if (state.Username.StartsWith("elsania:") || state.Username.StartsWith("priletia:"))
                {
                    // A username starting with "elsania:" selects the first client host, and
                    // "priletia:" selects the second. The full username, prefix included, is still
                    // sent. Storing the host in BASE_URI_PRODUCTION makes every later call go
                    // there too.
                    baseUri = serviceUri(state.Username.StartsWith("elsania:") ? "http://client-one.example/ClientOnePRIRALIA/" : "http://client-two.example/ClientTwoPRIRALIA/");

                    BASE_URI_PRODUCTION = state.Username.StartsWith("elsania:") ? "http://client-one.example/ClientOnePRIRALIA/" : "http://client-two.example/ClientTwoPRIRALIA/";
                    BASE_URI_STAGING = state.Username.StartsWith("elsania:") ? "http://client-one.example/ClientOnePRIRALIA/": "http://client-two.example/ClientTwoPRIRALIA/";
                }


                //Password retrieval: if App got restarted, use secure storage, else - use variable
                string pass = "";
                if (string.IsNullOrEmpty(clsSystem.Password))
                {
                    pass = await Xamarin.Essentials.SecureStorage.GetAsync(clsSystem.SECURE_PASS_KEY);
                    if (pass == null)
                    {
                        // A missing stored password becomes an empty string, so the URL is still
                        // built and the server decides.
                        pass = string.Empty;
                    }
                }
                else
                {
                    pass = clsSystem.Password;
                }

                //prepare the request
                Uri requestUri = new Uri(baseUri, RELATIVE_LOGIN + "username=" + HttpUtility.UrlEncode(state.Username) + "&password=" + HttpUtility.UrlEncode(pass) + "&platform=android&deviceUUID=" + uuid + "&appVersion=" + clsSystem.APP_BuildVersion + "&mobileVersion=" + androidVersion + "&localization=" + Java.Util.Locale.Default.ISO3Language + "&DeviceToken=" + clsSystem.DeviceToken);

                //execute the request
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);

                //process the result
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseText = await response.Content.ReadAsStringAsync();
                        transferLogin login = clsJson.Deserialize<transferLogin>(responseText);

                        // This is stored before the result code is checked. An unsupported version
                        // returns at once, without saving units, token or password.
                        clsSystem.IsVersionSupported = login.IsVersionSupported;
                        if (!clsSystem.IsVersionSupported)
                        {
                            return login;
                        }

                        #region login success 

                        // The unit settings only need to be non-null. They are applied even when
                        // ResultCode is not Valid.
                        if (login.VelocityUnits != null)
                        {
                            clsSystem.VelocityUnits = login.VelocityUnits;
                        }

                        if (login.VolumeUnits != null)
                        {
                            clsSystem.VolumeUnits = login.VolumeUnits;
                        }

                        if (login.RPMUnits != null)
                        {
                            clsSystem.RPMUnits = login.RPMUnits;
                        }

                        // Only a Valid result stores the token and flags and saves the password.
                        // Any other result code is still returned to the caller, without those
                        // side effects.
                        if (login.ResultCode == eResultCode.Valid)
                        {
                            clsSystem.Token = login.Token;
                            clsSystem.DisplaySosBtn = login.DisplaySosBtn;
                            clsSystem.EnableHomeButton = login.DisplayHomeBtn;
                            clsSystem.SosMessage = login.SOSMessage;
                            clsSystem.SosFailMessage = login.SOSFailMessage;

                            //save the password to secure storage
                            await Xamarin.Essentials.SecureStorage.SetAsync(clsSystem.SECURE_PASS_KEY, pass);

                            // A failure to subscribe to the messaging topic is ignored, so it
                            // cannot turn a valid login into a failure.
                            try
                            {
                                if (!string.IsNullOrEmpty(login.OrganizationName))
                                {
                                    Firebase.Messaging.FirebaseMessaging.Instance.SubscribeToTopic(login.OrganizationName);
                                }
                            }
                            catch { }
                            return login;
                        }
                        #endregion
                        return login;
                    }
                    catch
                    {
                        // A reply that cannot be parsed gives null, the same result as a network
                        // failure.
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                //can't resolve host or can't connect to URL
            }

            return null;
        }

        /// <summary>
        /// Downloads the organisation tree, hands it to pelrivanTreeManager, and stores the server
        /// metadata. Returns true only when every step succeeds. Any exception gives false, but
        /// data already handed over stays in place.
        /// </summary>
        public static async Task<bool> GetStructure(Activity activity = null)
        {
            Uri uriBase = createBaseUri();
            Uri requestUri = new Uri(uriBase, RELATIVE_GET_STRUCTURE);

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseText = await response.Content.ReadAsStringAsync();
                        var responseTextStr = clsJson.ToStringFromWeb(responseText);

                        transferStructure transfer = clsJson.DesiralizeStructure(responseTextStr) as transferStructure;

                        // FinishSerialization is called on each node whose CellType is fleet
                        // before SetData receives the tree. The cast assumes such nodes are
                        // treeFleet. A null Tree throws here and ends with false.
                        foreach (var node in transfer.Tree)
                        {
                            if (node.CellType == eCellSearchType.fleet)
                            {
                                ((treeFleet)node).FinishSerialization();
                            }
                        }

                        pelrivanTreeManager.SetData(transfer.Tree);
                        pelrivanTreeManager.RefreshDynamicTreeList(string.Empty, true, true, true);
                        clsSystem.CustomerSucess.ServerMetaData = transfer.ServerMetaData;
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }


        /// <summary>
        /// Reads the saved session JSON from the key-value properties, converts it, and posts it as
        /// a form to the customer-success address. The reply is not examined, and every exception
        /// is swallowed, so callers cannot tell if the post arrived.
        /// </summary>
        public static async Task PostCustomerSuccess()
        {
            try
            {
                Dictionary<string, string> currentProperties = clsSystem.DBManager.getKVPropertyDictionary();
                string jsonSession;
                if (currentProperties != null && currentProperties.TryGetValue(clsSystem.KEY_CUSTOMER_SUCCESS, out jsonSession))
                {
                    Session session = clsJson.Desiralize<Session>(jsonSession, typeof(Session)) as Session;
                    string priraliaJson = CustomerSucess.ConvertToSessionPriraliaJSON(session, "Android", clsSystem.APP_VERSION);

                    if (!string.IsNullOrEmpty(priraliaJson))
                    {
                        Uri uri = serviceUri(CUSTOMER_SUCCESS_URI);
                        var values = new Dictionary<string, string>
                        {
                            { "context", "PRIRALIA" },
                            { "customerSuccessJson", priraliaJson }
                        };
                        try
                        {
                            // The in-memory record is cleared before the await, so it is null
                            // whether or not the post succeeds.
                            clsSystem.CustomerSucess = null; //intial
                            await clsSystem.Client.PostAsync(uri, new FormUrlEncodedContent(values));

                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Set to true only inside the lock. Every path that gets past the lock clears it again,
        /// either on the early return or at the end.
        /// </summary>
        private static bool _currentlyUpdating = false;
        private static readonly object _currentlyUpdatingLock = new object();

        public static async Task<clsEnums.eGetLiveResult> GetLive()
        {
            // A tap and a timer tick can ask at the same moment, so the check and the set go together.
            lock (_currentlyUpdatingLock)
            {
                if (_currentlyUpdating || string.IsNullOrEmpty(clsSystem.Token))
                    return clsEnums.eGetLiveResult.noUpdate;

                _currentlyUpdating = true;
            }

            // Stays noUpdate when the request fails, the status is not a success, or parsing
            // throws.
            clsEnums.eGetLiveResult result = clsEnums.eGetLiveResult.noUpdate;

            string lastUpdateTime = string.Empty;
            long alertIndex = -1;
            string lastTrip = string.Empty;
            string selectedAssetType = "u";
            string selectedAssetID = "-1";
            try
            {
                // The change markers are sent only when the cached live unit is the selected one.
                // Otherwise the empty time, index -1 and empty trip time ask for everything. If
                // the cache is null, the exception is swallowed and the defaults "u" and "-1"
                // remain.
                if (clsSystem.TransfterLive.LiveUnit.ID.ToString() == clsSystem.SelectedUnittId)
                {

                    lastUpdateTime = clsSystem.TransfterLive.LiveUnit.UpdateTime;
                    alertIndex = clsSystem.TransfterLive.LiveUnit.NewesetAlertIndex;
                    lastTrip = clsSystem.TransfterLive.LiveUnit.NewesetTripEndTime;
                }

                selectedAssetType = clsSystem.SelectedObjectType;
                selectedAssetID = clsSystem.SelectedObjectId;

                // When a fleet or group is selected but a unit is remembered, the live request
                // asks for that unit instead.
                if (clsSystem.SelectedObjectType != "u" && !string.IsNullOrEmpty(clsSystem.SelectedUnittId))
                {
                    selectedAssetType = "u";
                    selectedAssetID = clsSystem.SelectedUnittId;
                }
            }
            catch
            {
            }

            // The first request not started automatically is forced to "u" and "-1". The flag is
            // cleared, so this happens only once.
            if (clsSystem.isFirstLiveRequest && !clsSystem.isFromAuto)
            {
                selectedAssetType = "u";
                selectedAssetID = "-1";
                clsSystem.isFirstLiveRequest = false;

            }
            Uri uriBase = createBaseUri();
            // Example: type "u", id "42", empty time and index -1 give
            // "Mobile/GetLive?assetID=u42&lastUpdateTime=&newesetAlertIndex=-1&newesetTripEndTime=".
            // The values are not URL-encoded.
            Uri requestUri = new Uri(uriBase, RELATIVE_LIVE + selectedAssetType + selectedAssetID + "&lastUpdateTime=" + lastUpdateTime + "&newesetAlertIndex=" + alertIndex + "&newesetTripEndTime=" + lastTrip);

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);
                if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
                {
                    clsSystem.HasActiveInternetConnection = true;

                    var responseText = await response.Content.ReadAsStringAsync();
                    try
                    {
                        transferLive objTransfer = JsonConvert.DeserializeObject<transferLive>(responseText);
                        // NoLiveUnit maps to dataNotActive, and every other non-Valid code maps to
                        // noUpdate. The flag is cleared here because this return skips the clear
                        // at the end.
                        if (objTransfer.ResultCode != eResultCode.Valid)
                        {
                            _currentlyUpdating = false;
                            return objTransfer.ResultCode == eResultCode.NoLiveUnit ? clsEnums.eGetLiveResult.dataNotActive : clsEnums.eGetLiveResult.noUpdate;
                        }

                        List<draleBex.Data.alertsLogEntry> alertsLog = new List<draleBex.Data.alertsLogEntry>();
                        // Each server alert is converted through the constructor that maps
                        // severity by name. A null alert or trip list throws into the catch below,
                        // so the result stays noUpdate.
                        foreach (x_commonOTOTOiOS.alertsLogEntry alert in objTransfer.UnitAlerts)
                        {
                            alertsLog.Add(new draleBex.Data.alertsLogEntry(alert.UnitId, alert.TimeStamp, alert.Severity, alert.Name, alert.AlertInfo, alert.AlertAdress));
                        }

                        List<draleBex.Data.liveTrip> lastTrips = new List<draleBex.Data.liveTrip>();
                        foreach (x_commonOTOTOiOS.liveTrip trip in objTransfer.LastTrips)
                        {
                            lastTrips.Add( new draleBex.Data.liveTrip(trip.TimestampStart, trip.TimestampEnd, trip.AddressStart, trip.AddressEnd, trip.Duration, trip.Coordinates));
                        }

                        // A different unit replaces the whole cache and the alert and trip lists,
                        // giving fullUpdate. The same unit keeps its lists and appends only the
                        // new entries, giving partialUpdate.
                        if (clsSystem.TransfterLive.LiveUnit.ID.ToString() != clsSystem.SelectedUnittId)
                        {
                            clsSystem.TransfterLive = objTransfer;
                            clsSystem.AlertsLog = alertsLog;
                            clsSystem.LiveTrips = lastTrips;
                            result = clsEnums.eGetLiveResult.fullUpdate;
                        }
                        else
                        {
                            clsSystem.TransfterLive.LiveUnit = objTransfer.LiveUnit;
                            if (alertsLog.Count > 0)
                            {
                                clsSystem.AlertsLog.AddRange(alertsLog);
                            }
                            else
                            {
                                // With no new alerts, the previous index is written back onto the
                                // fresh LiveUnit, so the next request sends the same marker. Trips
                                // are handled the same way below.
                                clsSystem.TransfterLive.LiveUnit.NewesetAlertIndex = alertIndex;
                            }
                            if (lastTrips.Count > 0)
                            {
                                clsSystem.LiveTrips.AddRange(lastTrips);
                            }
                            else
                            {
                                clsSystem.TransfterLive.LiveUnit.NewesetTripEndTime = lastTrip;
                            }

                            result = clsEnums.eGetLiveResult.partialUpdate;
                        }
                        clsSystem.CurrentObjectMobilizedState = objTransfer.LiveUnit.ImmobilizerState;

                        // The selection is set to the unit just received, so an earlier fleet or
                        // group selection becomes type "u" with that unit's id.
                        clsSystem.SelectedUnittId = clsSystem.TransfterLive.LiveUnit.ID.ToString();
                        clsSystem.SelectedObjectId = clsSystem.SelectedUnittId;
                        clsSystem.SelectedItemName = clsSystem.TransfterLive.LiveUnit.UnitName;
                        clsSystem.SelectedObjectType = "u";
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (HttpRequestException)
            {
                // Only HttpRequestException marks the device offline. Other exceptions leave
                // HasActiveInternetConnection unchanged.
                clsSystem.HasActiveInternetConnection = false;
            }
            catch
            {
            }

            _currentlyUpdating = false;

            return result;
        }

        /// <summary>
        /// Fetches summary info for the selected object into clsSystem.SummaryInfo. The request
        /// itself is outside any try, so a connection failure surfaces to the caller as a faulted
        /// task rather than false.
        /// </summary>
        public static async Task<bool> UpdateSummary()
        {

            // The request is skipped when nothing is selected or when login turned the home button
            // off.
            if (string.IsNullOrEmpty(clsSystem.SelectedObjectId) || clsSystem.EnableHomeButton == false)
            {
                return false;
            }

            Uri uriBase = createBaseUri();
            Uri requestUri = new Uri(uriBase, RELATIVE_UPDATE_SUMMARY + clsSystem.SelectedObjectId);

            HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);
            if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
            {
                try
                {
                    var responseText = await response.Content.ReadAsStringAsync();
                    PriraliaSummaryInfo transfer = JsonConvert.DeserializeObject<PriraliaSummaryInfo>(responseText);
                    clsSystem.SummaryInfo = transfer;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Requests the summary for the selected object type and id and passes it to
        /// frgAnalytics.LoadSummary. Returns true once that call returns. Exceptions from the
        /// request, parsing or loading all give false.
        /// </summary>
        public static async Task<bool> GetSummary()
        {
            Uri uriBase = createBaseUri();
            Uri requestUri = new Uri(uriBase, RELATIVE_SUMMARY + clsSystem.SelectedObjectType + "&assetID=" + clsSystem.SelectedObjectId);

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);
                if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
                {
                    var responseText = await response.Content.ReadAsStringAsync();
                    transferSummary transfer = JsonConvert.DeserializeObject<transferSummary>(responseText);
                    frgAnalytics.LoadSummary(transfer);
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Asks for fresh data on the listed assets. The list string is appended raw to the URL.
        /// Only nodes already in TreeDict change: fleets and groups take the new AssetsCount, and
        /// units take the new Live value. Each changed node raises UpdatedSearch with a null
        /// sender. Returns true even when no node matched.
        /// </summary>
        public static async Task<bool> UpdateSearch(string assetsStringList)
        {
            Uri uriBase = createBaseUri();
            Uri requestUri = new Uri(uriBase, RELATIVE_UPDATE_SEARCH + assetsStringList);

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);
                if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
                {
                    try
                    {
                        var responseText = await response.Content.ReadAsStringAsync();
                        var responseTextStr = clsJson.ToStringFromWeb(responseText);

                        List<treeNode> updatedTreeNodes = clsJson.Desiralize<List<treeNode>>(responseTextStr
                            , typeof(treeFleet), typeof(treeGroup), typeof(treeUnit)) as List<treeNode>;

                        foreach (treeNode treeNode in updatedTreeNodes)
                        {
                            eCellSearchType cellType = treeNode.CellType;

                            if (cellType == eCellSearchType.fleet || cellType == eCellSearchType.group)
                            {
                                treeNode oldTreeNode;
                                // A null TreeDict, or an id not found in it, leaves the node
                                // unapplied and raises no event.
                                if (pelrivanTreeManager.TreeDict != null && pelrivanTreeManager.TreeDict.TryGetValue(treeNode.GetID(), out oldTreeNode))
                                {
                                    ((collapsableNode)oldTreeNode).AssetsCount = ((collapsableNode)treeNode).AssetsCount;
                                    UpdatedSearch(null, new UpdateSearchEventArgs(treeNode.GetID()));
                                }
                            }
                            else if (cellType == eCellSearchType.unit)
                            {
                                treeNode oldTreeNode;
                                if (pelrivanTreeManager.TreeDict != null && pelrivanTreeManager.TreeDict.TryGetValue(treeNode.GetID(), out oldTreeNode))
                                {
                                    ((treeUnit)oldTreeNode).Live = ((treeUnit)treeNode).Live;
                                    UpdatedSearch(null, new UpdateSearchEventArgs(treeNode.GetID()));
                                }
                            }
                        }

                        return true;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Reuses the live endpoint with the given type and id, keeping only the immobilizer state.
        /// A 401 reply logs the user out and returns false. A connection error marks the device
        /// offline and also ends with false.
        /// </summary>
        public static async Task<bool> UpdateImmobilizerState(string objectType, string unitID, Activity activity)
        {
            Uri uriBase = createBaseUri();
            Uri requestUri = new Uri(uriBase, RELATIVE_LIVE + objectType + unitID);

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);

                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    clsSystem.Logout(activity, false);
                    return false; //return
                }

                if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
                {
                    clsSystem.HasActiveInternetConnection = true;
                    try
                    {
                        var responseText = await response.Content.ReadAsStringAsync();
                        transferLive transfer = JsonConvert.DeserializeObject<transferLive>(responseText);
                        if (transfer.ResultCode != eResultCode.Valid)
                        {
                            return false;
                        }

                        clsSystem.CurrentObjectMobilizedState = transfer.LiveUnit.ImmobilizerState;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            catch (HttpRequestException)
            {
                clsSystem.HasActiveInternetConnection = false;
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Sends the wanted state as lowercase "true" or "false". A success status alone gives
        /// true; the reply body is never read.
        /// </summary>
        public static async Task<bool> SetImmobilizer(string unitId, bool shouldMobilize)
        {
            Uri uriBase = createBaseUri();
            Uri requestUri = new Uri(uriBase, RELATIVE_SET_IMMOBILIZER + unitId + "&mobilize=" + shouldMobilize.ToString().ToLower());

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);

                if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
                {
                    clsSystem.HasActiveInternetConnection = true;
                    return true;
                }
            }
            catch (HttpRequestException)
            {
                clsSystem.HasActiveInternetConnection = false;
            }
            catch
            {
                return false;
            }

            return false;
        }

        public static async Task<bool> SendSosRequest(Location location)
        {
            string uuid = Android.OS.Build.Serial;

            Uri uriBase = createBaseUri();

            // The invariant culture keeps "." as the decimal separator, for example "32.1,34.8",
            // even under a locale that uses commas. This line is outside the try, so a null
            // location throws to the caller.
            string locationStr = location.Latitude.ToString(CultureInfo.InvariantCulture) + "," + location.Longitude.ToString(CultureInfo.InvariantCulture);
            Uri requestUri = new Uri(uriBase, RELATIVE_SOS + clsSystem.SelectedObjectId + "&location=" + locationStr + "&deviceId=" + uuid);

            try
            {
                HttpResponseMessage response = await clsSystem.Client.GetAsync(requestUri);

                if (response.IsSuccessStatusCode) //IF the request was SUCCESSFUL
                {
                    // The body is read and discarded, so success depends only on the status code.
                    await response.Content.ReadAsStringAsync();
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
    }
}
