/*
 * Checks that tree and login objects survive the same round trip as on the network. The server's
 * DataContract JSON is wrapped as a JSON string, and the app unwraps it with ToStringFromWeb
 * before reading it back through clsJson. Parent links are not carried, so the structure test
 * calls FinishSerialization on each fleet before checking them and the rebuilt counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using x_commonOTOTOiOS;
using x_coreCustomerSuccess;
using Xunit;

namespace x_commonOTOTOiOS.Tests
{
    /// <summary>
    /// The wire objects as the server writes them and the app reads them through clsJson.
    /// </summary>
    public class WireJsonTests
    {
        /// <summary>
        /// Known types let the tree's base-typed members be written and read back as their concrete
        /// node classes.
        /// </summary>
        static readonly Type[] StructureTypes = { typeof(SessionServerMetaData), typeof(transferStructure), typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };

        [Fact]
        public void StructureTravelsAsJsonStringAndReadsBackAsTree()
        {
            // The server metadata comes from these arguments and from the tree: 2 fleets, 3 groups
            // and 5 units, as asserted below.
            var sent = new transferStructure(SampleTree.Build(), "admin", "Acme");
            // GetStructure answers with a JSON string that wraps the DataContract JSON.
            string wire = clsJson.SerializeToString<string>(clsJson.SerializeToString<transferStructure>(sent, StructureTypes), new Type[0]);

            var read = clsJson.DesiralizeStructure(clsJson.ToStringFromWeb(wire)) as transferStructure;
            // Restores the Parent links and each container's AssetsCount, which the assertions
            // that follow depend on.
            foreach (treeFleet fleet in read.Tree) fleet.FinishSerialization();

            var meta = read.ServerMetaData;
            Assert.Equal(("Acme", "admin", 2, 3, 5), (meta.OrgName, meta.UserType, meta.FleetCount, meta.GroupCount, meta.UnitCount));
            var vans = (treeGroup)((treeFleet)read.Tree[0]).Children[1];
            var vanB = (treeUnit)vans.Children[1];
            Assert.Equal(("Vans", "g:2", "u:4"), (vans.Name, vans.GetID(), vanB.GetID()));
            Assert.Equal((eUnitStatus.idle, "Street 4", "Driver 4"), (vanB.Live.Status, vanB.Live.Address, vanB.Live.DriverName));
            Assert.Same(vans, vanB.Parent);
            // South's only unit, Truck X, is on, so its active count is 1.
            Assert.Equal(1, ((treeFleet)read.Tree[1]).AssetsCount.ActiveCount);
            // With its parent links restored, the tree still writes (the links are not on the wire).
            Assert.Contains("\"Van B\"", clsJson.Serialize(read.Tree));
        }

        [Fact]
        public void SearchUpdateNodesKeepTheirTypeAndCounts()
        {
            var counts = new LiveAssetsCount() { ActiveCount = 4, OffCount = 3, IdleCount = 2, DisconnectedCount = 1 };
            // These containers have no children but preset counts, so the counts have to come
            // through the wire on their own.
            var nodes = new List<treeNode> { new treeFleet(7, "F", null, counts), new treeGroup(8, "G", null, counts) };

            string wire = clsJson.SerializeToString<string>(clsJson.Serialize(nodes), new Type[0]);
            // Passing the three node types lets the base-typed list read back as fleets and
            // groups.
            var read = clsJson.Desiralize<List<treeNode>>(clsJson.ToStringFromWeb(wire), typeof(treeFleet), typeof(treeGroup), typeof(treeUnit)) as List<treeNode>;

            // GetID joins a type letter to the numeric ID, so fleet 7 becomes f:7.
            Assert.Equal(new[] { "f:7", "g:8" }, read.Select(n => n.GetID()));
            Assert.IsType<treeGroup>(read[1]);
            var c = ((collapsableNode)read[1]).AssetsCount;
            Assert.Equal((4, 3, 2, 1), (c.ActiveCount, c.OffCount, c.IdleCount, c.DisconnectedCount));
        }

        [Fact]
        public void LoginAnswerReadsBack()
        {
            var sent = new transferLogin() { ResultCode = eResultCode.Valid, Token = "tok", IsVersionSupported = false, OrganizationName = "Acme", DisplayHomeBtn = true };
            var read = clsJson.Deserialize<transferLogin>(clsJson.SerializeToString(sent, new Type[0]));
            Assert.Equal((eResultCode.Valid, "tok", false, "Acme", true), (read.ResultCode, read.Token, read.IsVersionSupported, read.OrganizationName, read.DisplayHomeBtn));
        }
    }
}
