/*
 * Pairs the daily analytics array with the promotion stories for one summary reply.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace x_commonOTOTOiOS
{
    [DataContract]
    public class transferSummary
    {
        [DataMember]
        public analyticsDaily[] Analytics { get; set; }

        [DataMember]
        public List<Story> Stories { get; set; }
    }
}
