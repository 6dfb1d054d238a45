/*
 * Describes one recorded trip: start and end timestamps and addresses, a duration text, the list
 * of coordinates and a RecyclerViewId.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using x_commonOTOTOiOS;

namespace draleBex.Data
{
    public class liveTrip
    {
        public string TimestampStart { get; set; } = string.Empty;
        public string TimestampEnd { get; set; } = string.Empty;
        public string AddressStart { get; set; } = string.Empty;
        public string AddressEnd { get; set; } = string.Empty;
        public string Duration { get; set; } = string.Empty;
        /// <summary>
        /// The private setter lets only the constructors replace the list. They keep the reference
        /// they are given, and a null argument replaces the empty default.
        /// </summary>
        public List<clsCoord> Trip { get; private set; } = new List<clsCoord>();
        public int RecyclerViewId { get; set; }

        /// <summary>
        /// For building a trip in code; RecyclerViewId starts at 0.
        /// </summary>
        public liveTrip(string startTime, string endTime, string addressStart, string addressEnd, string duration, List<clsCoord> trip)
        {
            TimestampStart = startTime;
            TimestampEnd = endTime;
            AddressStart = addressStart;
            AddressEnd = addressEnd;
            Duration = duration;
            Trip = trip;
            RecyclerViewId = 0;
		}

        /// <summary>
        /// Json.NET uses this constructor, so a serialized RecyclerViewId is restored.
        /// </summary>
        [JsonConstructor]
        public liveTrip(string timestampStart, string timestampEnd, string addressStart, string addressEnd, string duration, List<clsCoord> trip, int recyclerViewId)
        {
            TimestampStart = timestampStart;
            TimestampEnd = timestampEnd;
            AddressStart = addressStart;
            AddressEnd = addressEnd;
            Duration = duration;
            Trip = trip;
            RecyclerViewId = recyclerViewId;
        }
    }
}
