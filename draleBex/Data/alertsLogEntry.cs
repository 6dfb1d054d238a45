/*
 * Holds one alert record for a unit: unit id, timestamp text, severity, alert name, details and an
 * optional address. Three constructors fill it from an int severity, from this class's own
 * severity enum, or from the severity enum in x_commonOTOTOiOS. Newtonsoft.Json builds instances
 * through the constructor marked JsonConstructor. Only the third constructor sets AlertAddress;
 * the other two leave it empty.
 */
using Newtonsoft.Json;


namespace draleBex.Data
{
    public class alertsLogEntry
    {
        public alertsLogEntry(int unitID, string timeStamp, int alertSeverity, string alertName, string alertInfo)
        {
            this.UnitId = unitID;
            this.TimeStamp = timeStamp;
            // The int is cast without a check, so any number is stored: 2 becomes caution, while 5
            // becomes an enum value with no name.
            this.Severity = (eAlertSeverity)alertSeverity;
            this.Name = alertName;
            this.AlertInfo = alertInfo;
        }

        [JsonConstructor]
        public alertsLogEntry(int unitID, string timeStamp, eAlertSeverity severity, string name, string alertInfo)
        {
            this.UnitId = unitID;
            this.TimeStamp = timeStamp;
            this.Severity = severity;
            this.Name = name;
            this.AlertInfo = alertInfo;
        }

        /// <summary>
        /// The numbers are out of declaration order: advisory 1, caution 2, warning 3. The int
        /// constructor depends on these numbers.
        /// </summary>
        public enum eAlertSeverity
        {
            advisory = 1,
            warning = 3,
            caution = 2
        }

        public alertsLogEntry(int unitID, string timeStamp, x_commonOTOTOiOS.eAlertSeverity alertSeverity, string alertName, string alertInfo,string alertAddress = "")
        {
            this.UnitId = unitID;
            this.TimeStamp = timeStamp;

            // The mapping goes by member name, not by number, so the other enum's numbers need not
            // match. Any value outside the three cases leaves Severity at 0, which has no name.
            switch(alertSeverity)
            {
                case x_commonOTOTOiOS.eAlertSeverity.advisory:
                    this.Severity = eAlertSeverity.advisory;
                    break;

                case x_commonOTOTOiOS.eAlertSeverity.warning:
                    this.Severity = eAlertSeverity.warning;
                    break;

                case x_commonOTOTOiOS.eAlertSeverity.caution:
                    this.Severity = eAlertSeverity.caution;
                    break;
            }

            this.Name = alertName;
            this.AlertInfo = alertInfo;
            this.AlertAddress = alertAddress;
        }

        public int UnitId { get; set; }
        public string TimeStamp { get; set; }
        public string Name { get; set; }
        public eAlertSeverity Severity { get; set; }

        public string AlertInfo { get; set; }

        /// <summary>
        /// The default keeps AlertAddress non-null when the first two constructors are used.
        /// </summary>
        public string AlertAddress { get; set; } = string.Empty;

    }
}
