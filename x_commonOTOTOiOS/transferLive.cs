/*
 * The reply to a live-info request for one unit: the result code and message from
 * baseTransferObject, plus the unit's live data, its alerts and its recent trips under
 * transferLive-prefixed JSON keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using x_coreCustomerSuccess;

namespace x_commonOTOTOiOS
{
    /// <summary>
    /// The lcient requests Live info for a certain fleet, group or bus
    /// </summary>
    [DataContract]
    public class transferLive : baseTransferObject
    {
        public transferLive() { }

        public transferLive(liveUnit liveUnit, List<alertsLogEntry> unitAlerts, List<liveTrip> lastTrips)
        {
            // Stores the given references as they are; a null argument replaces the empty default.
            LiveUnit = liveUnit;
            UnitAlerts = unitAlerts;
            LastTrips = lastTrips;
        }

        [DataMember(Name = "transferLiveLiveUnit")]
        public liveUnit LiveUnit { get; set; } = new liveUnit();

        [DataMember(Name = "transferLiveUnitAlerts")]
        public List<alertsLogEntry> UnitAlerts { get; set; } = new List<alertsLogEntry>();

        [DataMember(Name = "transferLastTrips")]
        public List<liveTrip> LastTrips { get; set; } = new List<liveTrip>();
    }
}
