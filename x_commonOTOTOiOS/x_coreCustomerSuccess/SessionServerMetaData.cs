using System.Runtime.Serialization;

namespace x_coreCustomerSuccess
{
    /// <summary>
    /// What the server knows of the user's organization when it sends the tree; the client keeps it
    /// with the usage session and compares it to tell whether its cached tree is stale.
    /// </summary>
    [DataContract]
    public class SessionServerMetaData
    {
        [DataMember(Name = "OrgName")]
        public string OrgName { get; set; } = string.Empty;

        [DataMember(Name = "UserType")]
        public string UserType { get; set; } = string.Empty;

        [DataMember(Name = "FleetCount")]
        public int FleetCount { get; set; }

        [DataMember(Name = "GroupCount")]
        public int GroupCount { get; set; }

        [DataMember(Name = "UnitCount")]
        public int UnitCount { get; set; }

        public SessionServerMetaData(string orgName, string userType, int fleetCount, int groupCount, int unitCount)
        {
            OrgName = orgName;
            UserType = userType;
            FleetCount = fleetCount;
            GroupCount = groupCount;
            UnitCount = unitCount;
        }
    }
}
