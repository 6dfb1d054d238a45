/*
 * Carries one alert event for a unit, built from a database row and sent as a data contract whose
 * JSON keys are the names given in each DataMember attribute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using x_coreCustomerSuccess;

namespace x_commonOTOTOiOS
{
    [DataContract]
	public class alertsLogEntry
	{
        [DataMember(Name = "EventIdType")]
        public int EventIdType { get; set; }

        [DataMember(Name = "UnitId")]
        public int UnitId { get; set; }

        [DataMember(Name = "TimeStamp")]
        public string TimeStamp { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "Value")]
        public double Value { get; set; }

        [DataMember(Name = "Severity")]
        public eAlertSeverity Severity { get; set; }

        [DataMember(Name = "AlertInfo")]
        public string AlertInfo { get; set; }

        [DataMember(Name = "EventsLogId")]
        public Int64 EventsLogId { get; set; } = -1;

        /// <summary>
        /// Serialized under the key AlertAddress, not the property's own spelling.
        /// </summary>
        [DataMember(Name = "AlertAddress")]
        public string AlertAdress { get; set; } = string.Empty;
		
		public alertsLogEntry()
		{
		}

        public alertsLogEntry(int unitId, DataRow row)
        {
            UnitId = unitId;
            // This is a direct unboxing cast, so the column must hold a 64-bit integer; an int
            // value would throw InvalidCastException.
            EventsLogId = (Int64)row["eventslogid"];
            EventIdType = Convert.ToInt32(row["eventid"]);
            // Stored as text with a 24-hour clock and seconds, not as a DateTime.
            TimeStamp = Convert.ToDateTime(row["recordtime"]).ToString("yyyy-MM-dd HH:mm:ss");
            // The sign is dropped before parsing, so -2 and 2 both map to the severity with value
            // 2; Enum.Parse accepts a numeric string even when no member has that value.
            Int32 intSeverity = Math.Abs(Convert.ToInt32(row["eventSeverity"]));
            Severity = (eAlertSeverity)Enum.Parse(typeof(eAlertSeverity), intSeverity.ToString());
            Name = Convert.ToString(row["eventName"]);
            Value = Convert.ToDouble(row["eventValue"]);
            AlertInfo = Convert.ToString(row["eventText"]);
            AlertAdress = Convert.ToString(row["address"]);
        }

        public static List<string> _columns = null;
    }
}
