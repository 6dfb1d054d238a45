/*
 * Holds one day's scores and its figures for spending, savings, distance, driving time, idle time,
 * fuel and fuel drops as floats that start at zero. analyticsGraphManager.LoadAnalyticsData copies
 * every field into a graph slot and builds period averages and totals from them.
 */
using System.Runtime.Serialization;

namespace x_commonOTOTOiOS
{
    [DataContract]
    public class analyticsDaily
    {
        [DataMember]
        public float ScoreDiscipline { get; set; } = 0.0f;

        [DataMember]
        public float ScoreDriving { get; set; } = 0.0f;

        [DataMember]
        public float ScoreProductivity { get; set; } = 0.0f;

        [DataMember]
        public float Spent { get; set; } = 0.0f;

        [DataMember]
        public float Saved { get; set; } = 0.0f;

        [DataMember]
        public float Distance { get; set; } = 0.0f;

        [DataMember]
        public float DrivingTime { get; set; } = 0.0f;

        [DataMember]
        public float IdleTime { get; set; } = 0.0f;

        [DataMember]
        public float Fuel { get; set; } = 0.0f;

        [DataMember]
        public float FuelDrops { get; set; } = 0.0f;
    }
}
