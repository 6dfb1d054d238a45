/*
 * Packs the fleet tree together with server metadata that holds the organization name, user type
 * and the fleet, group and unit counts.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using x_coreCustomerSuccess;

namespace x_commonOTOTOiOS
{
    [DataContract]
    public class transferStructure
    {
        /// <summary>
        /// The tree goes out under the JSON key pelrivanTree, not Tree.
        /// </summary>
        [DataMember(Name = "pelrivanTree")]
        public List<treeNode> Tree { get; set; } = new List<treeNode>();

        [DataMember(Name = "MetaData")]
        public SessionServerMetaData ServerMetaData { get; set; }

        public transferStructure(List<treeNode> tree, string userType, string orgName)
        {
            // The list is stored by reference, and the counts are taken from that same list.
            Tree = tree;

            // Generate the server meta data needed to validate against caching
            pelrivanTreeManager.TreeCount counter = pelrivanTreeManager.GetAssetsCount(tree);
            ServerMetaData = new SessionServerMetaData(orgName, userType, counter.FleetCount, counter.GroupCount, counter.UnitCount);
        }
    }
}
