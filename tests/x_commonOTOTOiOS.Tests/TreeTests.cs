/*
 * Runs the static tree manager against the five-unit sample tree. Each test loads a fresh copy,
 * refreshes with a query and three status switches, and compares the unit IDs left in DynamicList,
 * in tree order. Collapse flags live on the nodes, so rebuilding the tree before every test is
 * what resets them. Count checks cover the whole tree and, after FinishSerialization, one fleet's
 * parent links and per-status totals.
 */
using System.Collections.Generic;
using System.Linq;
using x_commonOTOTOiOS;
using Xunit;

namespace x_commonOTOTOiOS.Tests
{
    /// <summary>
    /// pelrivanTreeManager is static, so every test of it lives in this one class (xunit runs a
    /// class's tests one at a time).
    /// </summary>
    public class TreeTests
    {
        /// <summary>
        /// Static because the manager is static; the constructor replaces it before each test.
        /// </summary>
        static List<treeNode> _tree;

        /// <summary>
        /// Every status switch defaults to on, so Refresh(query) filters by text alone.
        /// </summary>
        static int[] Refresh(string query, bool active = true, bool off = true, bool disconnected = true)
        {
            pelrivanTreeManager.RefreshDynamicTreeList(query, active, off, disconnected);
            return pelrivanTreeManager.DynamicList.Select(n => n.ID).ToArray();
        }

        public TreeTests()
        {
            _tree = SampleTree.Build();
            pelrivanTreeManager.SetData(_tree);
        }

        [Fact]
        public void QueryMatchesUnitsAndWholeContainersCaseInsensitively()
        {
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Refresh(string.Empty));
            Assert.Equal(new[] { 3, 4 }, Refresh("VAN"));
            // "north" matches the fleet name, so all four of its units come in though none of
            // their own names match.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Refresh("north"));
            Assert.Empty(Refresh("nothing like it"));
            Assert.Equal("Van A", pelrivanTreeManager.TreeDict["u:3"].Name);
            Assert.Equal("Vans", pelrivanTreeManager.TreeDict["g:2"].Name);
        }

        [Fact]
        public void StatusFiltersCountIdleAsActiveAndCombineWithQuery()
        {
            // Idle Van B (4) passes the active switch along with moving Bus 1 and Truck X, which
            // is on.
            Assert.Equal(new[] { 1, 4, 5 }, Refresh("", active: true, off: false, disconnected: false));
            Assert.Equal(new[] { 2 }, Refresh("", active: false, off: true, disconnected: false));
            Assert.Equal(new[] { 3 }, Refresh("", active: false, off: false, disconnected: true));
            Assert.Equal(new[] { 4 }, Refresh("van", active: true, off: false, disconnected: false));
        }

        [Fact]
        public void CollapseHidesDescendantsUntilExpanded()
        {
            ((collapsableNode)((collapsableNode)_tree[0]).Children[1]).IsCollapsed = true;
            // Collapsing Vans hides units 3 and 4 only; South is untouched.
            Assert.Equal(new[] { 1, 2, 5 }, Refresh(""));
            ((collapsableNode)_tree[0]).IsCollapsed = true;
            Assert.Equal(new[] { 5 }, Refresh(""));
            pelrivanTreeManager.ForceCollapse(true);
            // ForceCollapse(true) hides even South, whose own flag was never set.
            Assert.Empty(Refresh(""));
            pelrivanTreeManager.ForceCollapse(false);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Refresh(""));
        }

        [Fact]
        public void TreeAndAssetCounts()
        {
            var count = pelrivanTreeManager.GetAssetsCount(_tree);
            Assert.Equal((2, 3, 5), (count.FleetCount, count.GroupCount, count.UnitCount));

            var north = (treeFleet)_tree[0];
            north.FinishSerialization();
            var vans = (treeGroup)north.Children[1];
            Assert.Same(north, vans.Parent);
            Assert.Same(vans, vans.Children[0].Parent);
            // North holds one unit of each status; here idle has its own count, unlike the active
            // filter above.
            Assert.Equal((1, 1, 1, 1), (north.AssetsCount.ActiveCount, north.AssetsCount.OffCount, north.AssetsCount.IdleCount, north.AssetsCount.DisconnectedCount));
            Assert.Equal((0, 0, 1, 1), (vans.AssetsCount.ActiveCount, vans.AssetsCount.OffCount, vans.AssetsCount.IdleCount, vans.AssetsCount.DisconnectedCount));
        }
    }
}
