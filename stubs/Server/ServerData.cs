// Stand-in for the tracking service's database: the users, fleets, groups, units, trips, alerts,
// summaries and daily analytics it answers from, read from data.json (see that file's top).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using x_commonOTOTOiOS;
using x_coreOTOTOiOS;

namespace Server
{
    public class ServerData
    {
        public string MinAppVersion { get; set; } = "1.0";
        public string UnsupportedMsg { get; set; } = string.Empty;
        public List<UserData> Users { get; set; } = new List<UserData>();
        public List<FleetData> Fleets { get; set; } = new List<FleetData>();
        public List<UnitData> Units { get; set; } = new List<UnitData>();
        /// <summary>Keyed by fleet, group or unit id; "default" for any other.</summary>
        public Dictionary<string, PriraliaSummaryInfo> Summaries { get; set; } = new Dictionary<string, PriraliaSummaryInfo>();
        /// <summary>Newest day (today) first.</summary>
        public List<analyticsDaily> Analytics { get; set; } = new List<analyticsDaily>();
        public List<Story> Stories { get; set; } = new List<Story>();

        public static ServerData Load(string path)
        {
            return JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(path));
        }
    }

    public class UserData
    {
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>The service path the user belongs to, e.g. "ServicePRIRALIA" or a client's own.</summary>
        public string Service { get; set; }
        public int UserId { get; set; }
        public int OrgId { get; set; }
        public string OrganizationName { get; set; } = string.Empty;
        public string UserType { get; set; } = string.Empty;
        public bool DisplayHomeBtn { get; set; }
        public bool DisplaySosBtn { get; set; }
        public string SOSMessage { get; set; } = string.Empty;
        public string SOSFailMessage { get; set; } = string.Empty;
        public string VelocityUnits { get; set; } = "Km/H";
        public string VolumeUnits { get; set; } = "L";
        public string RPMUnits { get; set; } = "RPM";
        public List<int> Fleets { get; set; } = new List<int>();
    }

    public class FleetData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<GroupData> Groups { get; set; } = new List<GroupData>();
    }

    public class GroupData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<int> Units { get; set; } = new List<int>();
    }

    public class UnitData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DriverName { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public string Plate { get; set; } = string.Empty;
        public string Remarks { get; set; } = string.Empty;
        public eUnitStatus Status { get; set; }
        public eImmobilizerState Immobilizer { get; set; }
        public double[] Location { get; set; }
        public string Address { get; set; } = string.Empty;
        public double Speed { get; set; }
        public double RPM { get; set; }
        public double Fuel { get; set; }
        public double Battery { get; set; }
        public string EngineHours { get; set; } = string.Empty;
        public string Gps { get; set; } = string.Empty;
        public string Heading { get; set; } = string.Empty;
        public string Distance { get; set; } = string.Empty;
        public string Signal { get; set; } = string.Empty;
        /// <summary>Minutes before the server started that the unit last reported.</summary>
        public int LastReportMinutesAgo { get; set; }
        /// <summary>A moving unit steps along these points, one per live fetch.</summary>
        public List<RoutePoint> Route { get; set; } = new List<RoutePoint>();
        public List<TripData> Trips { get; set; } = new List<TripData>();
        public List<AlertData> Alerts { get; set; } = new List<AlertData>();
    }

    public class RoutePoint
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
        public double Speed { get; set; }
        public string Address { get; set; }
    }

    public class TripData
    {
        public int StartMinutesAgo { get; set; }
        public int EndMinutesAgo { get; set; }
        public string AddressStart { get; set; }
        public string AddressEnd { get; set; }
        public List<double[]> Path { get; set; } = new List<double[]>();
    }

    public class AlertData
    {
        public long Id { get; set; }
        public int EventIdType { get; set; }
        public int MinutesAgo { get; set; }
        public eAlertSeverity Severity { get; set; }
        public string Name { get; set; }
        public double Value { get; set; }
        public string Info { get; set; }
        public string Address { get; set; }
    }
}
