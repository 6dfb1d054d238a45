// Stand-in for the vehicle-tracking service the app talks to through webAPIManager (its own
// service, the two clients' own services and the customer-success service). It listens on
// 127.0.0.1 only and answers Mobile/Login, GetStructure, GetSearchUpdate, GetLive,
// UpdateSummaryInfo, GetSummary, SetImmobilizer, RequestSOS and the customer-success POST from
// ServerData, in the wire forms webAPIManager and clsJson read. It sends nothing to any vehicle.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using x_commonOTOTOiOS;
using x_coreCustomerSuccess;
using x_coreOTOTOiOS;

namespace Server
{
    public class StandInServer : IDisposable
    {
        public const string SESSION_COOKIE = "DRALEBEX_SESSION";
        const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        /// <summary>A moving unit raises a new alert on every this many live fetches.</summary>
        public const int ALERT_EVERY = 3;
        static readonly Type[] STRUCTURE_TYPES = { typeof(SessionServerMetaData), typeof(transferStructure), typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };

        class Session { public UserData User; public string Service; }

        class UnitState
        {
            public UnitData Data;
            public int FleetId;
            public double Lat, Lng, Speed, RPM, Fuel;
            public string Address, Heading;
            public eImmobilizerState Immobilizer;
            public bool PendingReported;
            public int RouteIndex;
            public int Fetches;
        }

        readonly ServerData _data;
        readonly HttpListener _listener = new HttpListener();
        readonly object _lock = new object();
        readonly DateTime _started = DateTime.Now;
        readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        readonly Dictionary<int, UnitState> _units = new Dictionary<int, UnitState>();

        public int Port { get; }
        public string BaseAddress { get { return "http://127.0.0.1:" + Port + "/"; } }
        /// <summary>What the server was sent (sign-ins, SOS requests, customer-success posts).</summary>
        public Received Received { get; } = new Received();
        /// <summary>When set, Received is written there as JSON after each change.</summary>
        public string ReceivedFile { get; set; }
        public TextWriter Log { get; set; }

        /// <summary>Port 0 picks a free port.</summary>
        public StandInServer(ServerData data, int port = 0)
        {
            _data = data;
            foreach (var fleet in data.Fleets)
                foreach (var group in fleet.Groups)
                    foreach (var id in group.Units)
                    {
                        var u = data.Units.First(x => x.Id == id);
                        _units[id] = new UnitState
                        {
                            Data = u, FleetId = fleet.Id, Lat = u.Location[0], Lng = u.Location[1], Speed = u.Speed, RPM = u.RPM,
                            Fuel = u.Fuel, Address = u.Address, Heading = u.Heading, Immobilizer = u.Immobilizer
                        };
                    }
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener.Prefixes.Add(BaseAddress);
        }

        public StandInServer Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await _listener.GetContextAsync(); }
                    catch { break; }
                    _ = Task.Run(() => handle(ctx));
                }
            });
            return this;
        }

        public void Dispose()
        {
            try { _listener.Close(); } catch { }
        }

        #region HTTP

        void handle(HttpListenerContext ctx)
        {
            int status;
            string body;
            try
            {
                (status, body) = route(ctx.Request, ctx.Response);
            }
            catch (Exception ex)
            {
                status = 500;
                body = ex.Message;
            }
            Log?.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " -> " + status);
            try
            {
                byte[] bytes = new UTF8Encoding(false).GetBytes(body ?? string.Empty);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch { }
        }

        (int, string) route(HttpListenerRequest req, HttpListenerResponse resp)
        {
            string path = req.Url.AbsolutePath;
            int q = req.RawUrl.IndexOf('?');
            NameValueCollection query = HttpUtility.ParseQueryString(q < 0 ? string.Empty : req.RawUrl.Substring(q + 1));

            if (req.HttpMethod == "GET" && path == "/stub/received")
                lock (_lock) { return (200, JsonConvert.SerializeObject(Received, Formatting.Indented)); }

            if (req.HttpMethod == "POST" && path.EndsWith("/LogCustomerSuccess", StringComparison.OrdinalIgnoreCase))
            {
                string form;
                using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) { form = reader.ReadToEnd(); }
                return customerSuccess(HttpUtility.ParseQueryString(form));
            }

            int m = path.IndexOf("/Mobile/", StringComparison.OrdinalIgnoreCase);
            if (m < 0 || req.HttpMethod != "GET") { return (404, string.Empty); }
            string service = path.Substring(0, m).Trim('/');
            string op = path.Substring(m + "/Mobile/".Length);

            if (op == "Login") { return login(service, query, resp); }

            Session session;
            Cookie cookie = req.Cookies[SESSION_COOKIE];
            lock (_lock)
            {
                if (cookie == null || !_sessions.TryGetValue(cookie.Value, out session)
                    || !string.Equals(session.Service, service, StringComparison.OrdinalIgnoreCase))
                {
                    return (401, string.Empty);
                }
                switch (op)
                {
                    case "GetStructure": return getStructure(session);
                    case "GetSearchUpdate": return getSearchUpdate(session, query);
                    case "GetLive": return getLive(session, query);
                    case "UpdateSummaryInfo": return updateSummaryInfo(query);
                    case "GetSummary": return getSummary(session, query);
                    case "SetImmobilizer": return setImmobilizer(session, query);
                    case "RequestSOS": return requestSos(session, query);
                }
            }
            return (404, string.Empty);
        }

        static string dataContractJson<T>(T obj, params Type[] knownTypes)
        {
            return clsJson.SerializeToString(obj, knownTypes);
        }

        /// <summary>The form clsJson.ToStringFromWeb unwraps: the JSON text sent as one JSON string.</summary>
        static string wrapAsJsonString(string json)
        {
            return clsJson.SerializeToString(json, new Type[0]);
        }

        #endregion

        #region Mobile/Login

        (int, string) login(string service, NameValueCollection query, HttpListenerResponse resp)
        {
            Version sent = parseVersion(query["appVersion"]);
            if (sent == null || sent < parseVersion(_data.MinAppVersion))
            {
                return (200, dataContractJson(new transferLogin
                {
                    ResultCode = eResultCode.InValid, ResultMessage = "Version not supported",
                    IsVersionSupported = false, UnsupportedMsg = _data.UnsupportedMsg
                }));
            }

            UserData user = _data.Users.FirstOrDefault(u => string.Equals(u.Username, query["username"], StringComparison.OrdinalIgnoreCase)
                && string.Equals(u.Service, service, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Password != query["password"])
            {
                return (200, dataContractJson(new transferLogin { ResultCode = eResultCode.InValid, ResultMessage = "Wrong user name or password" }));
            }

            string id = Guid.NewGuid().ToString("N");
            lock (_lock)
            {
                _sessions[id] = new Session { User = user, Service = service };
                Received.Logins.Add(new LoginRecord
                {
                    Username = user.Username, Service = service, AppVersion = query["appVersion"], Platform = query["platform"],
                    DeviceUUID = query["deviceUUID"], DeviceToken = query["DeviceToken"], Time = DateTime.Now.ToString(TIME_FORMAT)
                });
                saveReceived();
            }
            resp.AppendHeader("Set-Cookie", SESSION_COOKIE + "=" + id + "; Path=/; HttpOnly");
            return (200, dataContractJson(new transferLogin
            {
                ResultCode = eResultCode.Valid, ResultMessage = "OK", Token = id, UserId = user.UserId, OrgId = user.OrgId,
                OrganizationName = user.OrganizationName, DisplayHomeBtn = user.DisplayHomeBtn, DisplaySosBtn = user.DisplaySosBtn,
                SOSMessage = user.SOSMessage, SOSFailMessage = user.SOSFailMessage,
                VelocityUnits = user.VelocityUnits, VolumeUnits = user.VolumeUnits, RPMUnits = user.RPMUnits
            }));
        }

        static Version parseVersion(string text)
        {
            Version v;
            if (string.IsNullOrEmpty(text)) { return null; }
            return Version.TryParse(text.Contains(".") ? text : text + ".0", out v) ? v : null;
        }

        #endregion

        #region the fleet tree

        /// <summary>The user's fleets, groups and units; Parent links are left unset (the client restores them).</summary>
        List<treeNode> buildTree(UserData user)
        {
            var tree = new List<treeNode>();
            foreach (var fleet in _data.Fleets.Where(f => user.Fleets.Contains(f.Id)))
            {
                var groups = fleet.Groups.Select(g => (treeNode)new treeGroup(g.Id, g.Name,
                    g.Units.Select(id => (treeNode)new treeUnit(id, _units[id].Data.Name, treeLive(_units[id]))).ToList())).ToList();
                var node = new treeFleet(fleet.Id, fleet.Name, groups);
                node.UpdateAssetsCount();
                tree.Add(node);
            }
            return tree;
        }

        static treeUnitLive treeLive(UnitState u)
        {
            return new treeUnitLive(u.Data.Status, u.Address, num(u.Data.Battery, "0.0"), num(u.Speed, "0"), num(u.Fuel, "0"), u.Data.DriverName);
        }

        static IEnumerable<treeNode> allNodes(IEnumerable<treeNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                if (node is collapsableNode)
                    foreach (var child in allNodes(((collapsableNode)node).Children)) { yield return child; }
            }
        }

        (int, string) getStructure(Session session)
        {
            var transfer = new transferStructure(buildTree(session.User), session.User.UserType, session.User.OrganizationName);
            return (200, wrapAsJsonString(dataContractJson(transfer, STRUCTURE_TYPES)));
        }

        /// <summary>assetsToUpdate is the comma-joined node ids ("u:101,g:11,f:1"): fleets and
        /// groups come back with their current counts, units with their current live data.</summary>
        (int, string) getSearchUpdate(Session session, NameValueCollection query)
        {
            var nodes = allNodes(buildTree(session.User)).ToDictionary(n => n.GetID());
            var updated = new List<treeNode>();
            foreach (string token in (query["assetsToUpdate"] ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string key = token.Trim().Length > 1 ? token.Trim().Substring(0, 1) + ":" + token.Trim().Substring(1).TrimStart(':') : token;
                treeNode node;
                if (!nodes.TryGetValue(key, out node)) { continue; }
                if (node is treeFleet) { updated.Add(new treeFleet(node.ID, node.Name, null, ((treeFleet)node).AssetsCount)); }
                else if (node is treeGroup) { updated.Add(new treeGroup(node.ID, node.Name, null, ((treeGroup)node).AssetsCount)); }
                else { updated.Add(node); }
            }
            return (200, wrapAsJsonString(clsJson.Serialize(updated)));
        }

        /// <summary>A unit of the user's fleets: "u" with an id ("-1": the user's first unit), or the
        /// first unit of an "f" fleet or "g" group.</summary>
        UnitState findUnit(UserData user, string kind, string id)
        {
            int n;
            if (!int.TryParse(id, out n)) { return null; }
            var fleets = _data.Fleets.Where(f => user.Fleets.Contains(f.Id)).ToList();
            IEnumerable<int> ids;
            switch (kind)
            {
                case "u": ids = fleets.SelectMany(f => f.Groups).SelectMany(g => g.Units).Where(u => n == -1 || u == n); break;
                case "f": ids = fleets.Where(f => f.Id == n).SelectMany(f => f.Groups).SelectMany(g => g.Units); break;
                case "g": ids = fleets.SelectMany(f => f.Groups).Where(g => g.Id == n).SelectMany(g => g.Units); break;
                default: return null;
            }
            foreach (int u in ids) { return _units[u]; }
            return null;
        }

        #endregion

        #region Mobile/GetLive

        /// <summary>assetID is the kind and id together ("u101", "u-1", "f1").</summary>
        (int, string) getLive(Session session, NameValueCollection query)
        {
            string[] asset = query.GetValues("assetID") ?? new string[0];
            UnitState unit = null;
            if (asset.Length == 1 && asset[0].Length > 1) { unit = findUnit(session.User, asset[0].Substring(0, 1), asset[0].Substring(1).TrimStart(':')); }
            if (unit == null)
            {
                return (200, JsonConvert.SerializeObject(new transferLive { ResultCode = eResultCode.NoLiveUnit, ResultMessage = "No live unit" }));
            }

            long alertIndex;
            if (!long.TryParse(query["newesetAlertIndex"], out alertIndex)) { alertIndex = -1; }
            string lastTripEnd = query["newesetTripEndTime"] ?? string.Empty;

            advance(unit);
            // A moving unit raises a new alert on every ALERT_EVERY-th fetch, stamped now, with the next alert id.
            if (unit.Data.Status == eUnitStatus.moving && ++unit.Fetches % ALERT_EVERY == 0)
            {
                unit.Data.Alerts.Add(new AlertData
                {
                    Id = _units.Values.SelectMany(u => u.Data.Alerts).Select(a => a.Id).DefaultIfEmpty(5000).Max() + 1, EventIdType = 3,
                    MinutesAgo = -(int)(DateTime.Now - _started).TotalMinutes, Severity = unit.Speed > 75 ? eAlertSeverity.warning : eAlertSeverity.caution,
                    Name = unit.Speed > 75 ? "Speeding" : "Harsh acceleration", Value = unit.Speed, Info = num(unit.Speed, "0") + " km/h", Address = unit.Address
                });
            }
            if (unit.Immobilizer == eImmobilizerState.HasActionMobilized || unit.Immobilizer == eImmobilizerState.HasActionImmobilized)
            {
                // A pending request is reported once, then the unit has carried it out.
                if (unit.PendingReported)
                    unit.Immobilizer = unit.Immobilizer == eImmobilizerState.HasActionMobilized ? eImmobilizerState.Mobilized : eImmobilizerState.Immobilized;
                else
                    unit.PendingReported = true;
            }

            var alerts = unit.Data.Alerts.OrderBy(a => a.Id).Select(a => new alertsLogEntry
            {
                EventsLogId = a.Id, EventIdType = a.EventIdType, UnitId = unit.Data.Id, TimeStamp = ago(a.MinutesAgo),
                Severity = a.Severity, Name = a.Name, Value = a.Value, AlertInfo = a.Info, AlertAdress = a.Address
            }).ToList();
            var trips = unit.Data.Trips.Select(t => new liveTrip(ago(t.StartMinutesAgo), ago(t.EndMinutesAgo), t.AddressStart, t.AddressEnd,
                duration(t.StartMinutesAgo - t.EndMinutesAgo), t.Path.Select(p => new clsCoord(p[0], p[1])).ToList()))
                .OrderBy(t => t.TimestampEnd, StringComparer.Ordinal).ToList();

            var d = unit.Data;
            bool reporting = d.Status != eUnitStatus.off && d.Status != eUnitStatus.disconnected;
            var live = new liveUnit(d.Id, d.DriverName, d.Description, d.Model, d.Plate, d.Remarks,
                reporting ? DateTime.Now.ToString(TIME_FORMAT) : ago(d.LastReportMinutesAgo), unit.FleetId,
                alerts.Count > 0 ? alerts.Max(a => a.EventsLogId) : -1,
                trips.Count > 0 ? trips[trips.Count - 1].TimestampEnd : string.Empty,
                new clsCoord(unit.Lat, unit.Lng), d.Name, num(unit.RPM, "0"), num(unit.Speed, "0"), num(unit.Fuel, "0"), num(d.Battery, "0.0"),
                unit.Address, d.Status, unit.Immobilizer, d.EngineHours, d.Gps, unit.Heading, d.Distance, d.Signal);

            var transfer = new transferLive(live, alerts.Where(a => a.EventsLogId > alertIndex).ToList(),
                trips.Where(t => string.CompareOrdinal(t.TimestampEnd, lastTripEnd) > 0).ToList());
            transfer.ResultCode = eResultCode.Valid;
            transfer.ResultMessage = "OK";
            return (200, JsonConvert.SerializeObject(transfer));
        }

        /// <summary>A moving unit goes one route point further on each fetch.</summary>
        static void advance(UnitState unit)
        {
            var route = unit.Data.Route;
            if (unit.Data.Status != eUnitStatus.moving || route.Count == 0) { return; }
            var from = route[unit.RouteIndex];
            unit.RouteIndex = (unit.RouteIndex + 1) % route.Count;
            var to = route[unit.RouteIndex];
            unit.Lat = to.Lat;
            unit.Lng = to.Lng;
            unit.Speed = to.Speed;
            unit.RPM = to.Speed > 0 ? 800 + to.Speed * 25 : 800;
            unit.Fuel = Math.Max(5, unit.Fuel - 0.2);
            if (!string.IsNullOrEmpty(to.Address)) { unit.Address = to.Address; }
            double bearing = (Math.Atan2(to.Lng - from.Lng, to.Lat - from.Lat) * 180 / Math.PI + 360) % 360;
            unit.Heading = new[] { "N", "NE", "E", "SE", "S", "SW", "W", "NW" }[(int)Math.Round(bearing / 45) % 8];
        }

        string ago(int minutes)
        {
            return _started.AddMinutes(-minutes).ToString(TIME_FORMAT);
        }

        static string duration(int minutes)
        {
            return minutes >= 60 ? (minutes / 60) + "h " + (minutes % 60).ToString("00") + "m" : minutes + " min";
        }

        static string num(double value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        #endregion

        #region summaries, immobilizer, SOS, customer success

        (int, string) updateSummaryInfo(NameValueCollection query)
        {
            PriraliaSummaryInfo info;
            if (!_data.Summaries.TryGetValue(query["unitId"] ?? string.Empty, out info)) { info = _data.Summaries["default"]; }
            return (200, JsonConvert.SerializeObject(info));
        }

        /// <summary>assetType is the kind ("u", "g", "f"), optionally with the id appended ("u101"),
        /// or with the id in assetID; answers the daily analytics, newest day first.</summary>
        (int, string) getSummary(Session session, NameValueCollection query)
        {
            string type = query["assetType"] ?? string.Empty;
            string id = query["assetID"] ?? query["unitId"] ?? (type.Length > 1 ? type.Substring(1).TrimStart(':') : "-1");
            if (type.Length == 0 || (findUnit(session.User, type.Substring(0, 1), id) == null && id != "-1"))
            {
                return (404, string.Empty);
            }
            return (200, JsonConvert.SerializeObject(new transferSummary { Analytics = _data.Analytics.ToArray(), Stories = _data.Stories }));
        }

        (int, string) setImmobilizer(Session session, NameValueCollection query)
        {
            UnitState unit = findUnit(session.User, "u", query["unitId"]);
            bool mobilize;
            if (unit == null || query["unitId"] == "-1" || !bool.TryParse(query["mobilize"], out mobilize) || unit.Immobilizer == eImmobilizerState.Not_Configured)
            {
                return (400, JsonConvert.SerializeObject(new baseTransferObject { ResultCode = eResultCode.InValid, ResultMessage = "The unit has no immobilizer" }));
            }
            unit.Immobilizer = mobilize ? eImmobilizerState.HasActionMobilized : eImmobilizerState.HasActionImmobilized;
            unit.PendingReported = false;
            return (200, JsonConvert.SerializeObject(new baseTransferObject { ResultCode = eResultCode.Valid, ResultMessage = "Request sent" }));
        }

        (int, string) requestSos(Session session, NameValueCollection query)
        {
            string[] parts = (query["location"] ?? string.Empty).Split(',');
            double lat, lng;
            if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lng))
            {
                return (400, string.Empty);
            }
            Received.Sos.Add(new SosRecord
            {
                Username = session.User.Username, UnitId = query["unitId"], Lat = lat, Lng = lng,
                DeviceId = query["deviceId"], Time = DateTime.Now.ToString(TIME_FORMAT)
            });
            saveReceived();
            return (200, JsonConvert.SerializeObject(new baseTransferObject { ResultCode = eResultCode.Valid, ResultMessage = "OK" }));
        }

        (int, string) customerSuccess(NameValueCollection form)
        {
            lock (_lock)
            {
                Received.CustomerSuccess.Add(new CustomerSuccessRecord
                {
                    Context = form["context"], CustomerSuccessJson = form["customerSuccessJson"], Time = DateTime.Now.ToString(TIME_FORMAT)
                });
                saveReceived();
            }
            return (200, "true");
        }

        void saveReceived()
        {
            if (ReceivedFile != null)
                File.WriteAllText(ReceivedFile, JsonConvert.SerializeObject(Received, Formatting.Indented));
        }

        #endregion
    }

    public class Received
    {
        public List<LoginRecord> Logins { get; set; } = new List<LoginRecord>();
        public List<SosRecord> Sos { get; set; } = new List<SosRecord>();
        public List<CustomerSuccessRecord> CustomerSuccess { get; set; } = new List<CustomerSuccessRecord>();
    }

    public class LoginRecord { public string Username, Service, AppVersion, Platform, DeviceUUID, DeviceToken, Time; }

    public class SosRecord { public string Username, UnitId, DeviceId, Time; public double Lat, Lng; }

    public class CustomerSuccessRecord { public string Context, CustomerSuccessJson, Time; }
}
