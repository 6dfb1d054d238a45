/*
 * The login reply: on top of the result code it carries a token, user and organization IDs,
 * version support, display units, SOS texts, a cache flag and button flags, keyed by property name
 * in JSON.
 */
using System.Runtime.Serialization;

namespace x_commonOTOTOiOS
{
    [DataContract]
    public class transferLogin : baseTransferObject
    {
        [DataMember]
        public string Token { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true, so the version counts as supported unless the server sets otherwise.
        /// </summary>
        [DataMember]
        public bool IsVersionSupported { get; set; } = true;

        [DataMember]
        public int UserId { get; set; } = -1;

        [DataMember]
        public string UnsupportedMsg { get; set; } = string.Empty;

        /// <summary>
        /// Unit labels default to Km/H, L and RPM.
        /// </summary>
        [DataMember]
        public string VelocityUnits { get; set; } = "Km/H";

        [DataMember]
        public string VolumeUnits { get; set; } = "L";

        [DataMember]
        public string RPMUnits { get; set; } = "RPM";

        [DataMember]
        public string SOSMessage { get; set; } = "";

        [DataMember]
        public string SOSFailMessage { get; set; } = "";

        [DataMember]
        public string OrganizationName { get; set; } = "";

        [DataMember]
        public bool ShouldClearCache { get; set; }

        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public bool DisplaySosBtn { get; set; }

        [DataMember]
        public bool DisplayHomeBtn { get; set; }
    }
}
