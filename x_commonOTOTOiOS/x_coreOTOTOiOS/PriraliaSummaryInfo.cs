/*
 * Holds a summary report as display strings: three scores, distance, driving time, idle time, fuel
 * consumed, their captions and the number of report days, all keyed by property name in JSON.
 */
using System.Runtime.Serialization;

namespace x_coreOTOTOiOS
{
    [DataContract]
    public class PriraliaSummaryInfo
    {
        [DataMember]
        public string DrivingScore { get; set; } = "";

        [DataMember]
        public string DisciplineScore { get; set; } = "";

        [DataMember]
        public string ProductivityScore { get; set; } = "";

        /// <summary>
        /// Measurements default to "-" while scores and captions default to empty, so an unset
        /// measurement still shows a dash.
        /// </summary>
        [DataMember]
        public string Distance { get; set; } = "-";

        [DataMember]
        public string DrivingTime { get; set; } = "-";

        [DataMember]
        public string IdleTime { get; set; } = "-";

        [DataMember]
        public string FuelConsumed { get; set; } = "-";

        [DataMember]
        public string DistanceCaption { get; set; } = "";

        [DataMember]
        public string FuelConsumedCaption { get; set; } = "";

        [DataMember]
        public string ReportNumDays { get; set; } = "";

        [DataMember]
        public string DrivingTimeCaption { get; set; } = "";

        [DataMember]
        public string IdleTimeCaption { get; set; } = "";
    }
}
