/*
 * Models the fleet, group and unit tree sent to the client as JSON. All nodes derive from
 * treeNode: collapsableNode adds children and asset counts, treeFleet holds groups, treeGroup
 * holds units, and treeUnit carries live status. After a tree is read back, FinishSerialization on
 * each fleet restores Parent links and recounts assets bottom-up from unit statuses. Search goes
 * through IsQueryMatch on lower-cased text and IsFilterMatch on three status switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace x_commonOTOTOiOS
{
    /// <summary>
    /// A plain node shape holding a parent ID rather than a reference; it is not a data contract,
    /// and no tree class here derives from it.
    /// </summary>
    public class treeBase
    {
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public int ID { get; set; }

        public int ParentId { get; set; }

        public eCellSearchType CellType { get; protected set; }

        public virtual void Update(treeBase tBaseObject)
        {
            // To be overriden by the childs
        }
    }

    /// <summary>
    /// Base tree node; Parent is not serialized (it would make the graph cyclic), so
    /// FinishSerialization restores it after reading.
    /// </summary>
    [DataContract]
    public class treeNode
    {
        [IgnoreDataMember]
        public treeNode Parent { get; set; }

		/// <summary>
		/// Sets only ID and Name; CellType stays at the enum's zero value unless a derived
		/// constructor sets it.
		/// </summary>
		public treeNode(int id, string name)
		{
			ID = id;
			Name = name;
		}
		
		[DataMember(Name = "Name")]
        public string Name { get; set; } = string.Empty;

        [DataMember(Name = "ID")]
        public int ID { get; set; } = -1;

        /// <summary>
        /// Serialized with the node, so a deserialized tree keeps each node's kind even though
        /// constructors do not run when reading.
        /// </summary>
        [DataMember(Name = "CellType")]
        public eCellSearchType CellType { get; protected set; }

        /// <summary>
        /// Not a data member, so it is never sent and reads back as false.
        /// </summary>
        public bool IsVisible { get; set; } 

        /// <summary>
        /// parameter must be lower case
        /// </summary>
        /// <param name="lowerCaseQuery"></param>
        /// <returns></returns>
        public virtual bool IsQueryMatch(string lowerCaseQuery)
        {
            // Matches anywhere in the name, e.g. query "bus" matches "City Bus 7"; an empty query
            // matches every node. Name.ToLower uses the current culture.
            if (Name.ToLower().Contains(lowerCaseQuery))
                return true;

            return false;
        }

        public virtual bool IsFilterMatch(bool statusActive, bool statusOff, bool statusDisconnected)
        {
            // Fleets and groups always pass the status filter; only treeUnit overrides it.
            return true;
        }

        public string GetID()
        {
            // Prefixes the ID with the node kind, so unit 42 gives "u:42" and fleet 42 gives
            // "f:42"; any other CellType gives an empty string.
            switch (CellType)
            {
                case eCellSearchType.fleet:
                    return "f:" + ID.ToString();
                case eCellSearchType.group:
                    return "g:" + ID.ToString();
                case eCellSearchType.unit:
                    return "u:" + ID.ToString();
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Represents a Tree leaf that can contain children and have a collapsed state
    /// The collapsed state is determined by the client
    /// </summary>
    [DataContract]
    public class collapsableNode : treeNode
    {
        /// <summary>
        /// The counting and linking code casts a fleet's children to treeGroup and a group's
        /// children to treeUnit.
        /// </summary>
        [DataMember(Name = "Children")]
        public List<treeNode> Children { get; set; } = new List<treeNode>();

        /// <summary>
        /// Determiens whether children are expanded or not
        /// </summary>
        [DataMember(Name = "IsCollapsed")]
        public bool IsCollapsed { get; set; }

        /// <summary>
        /// Returns all assets under this node TREE, including self
        /// This should aggregate information from all children
        /// </summary>
        [DataMember(Name = "AssetsCount")]
        public LiveAssetsCount AssetsCount { get; set; } = new LiveAssetsCount();

		public collapsableNode(int id, string name, List<treeNode> children = null) : base(id, name)
		{
			// A null argument keeps the empty list from the initializer, so Children is not null
			// after construction.
			if (children != null) Children = children;
		}

		public collapsableNode(int id, string name, LiveAssetsCount assetsCount) : base(id, name)
		{
			AssetsCount = assetsCount;
		}
		
        /// <summary>
        /// Calculates the asset count from children of the TREE above current node
        /// To be implemented by all childres differently
        /// </summary>
		public virtual void UpdateAssetsCount()
        {

        }
    }

    [DataContract]
    public class treeFleet : collapsableNode
    {
        public treeFleet(int id, string name, List<treeNode> children = null, LiveAssetsCount assetsCount = null) : base(id, name, children)
        {
            CellType = eCellSearchType.fleet;
            // A null count becomes a fresh all-zero LiveAssetsCount.
            AssetsCount = assetsCount == null ? new LiveAssetsCount() : assetsCount;
        }

        public override void UpdateAssetsCount()
        {
            // Starts from zero on each call, so repeated calls do not double the counts.
            AssetsCount = new LiveAssetsCount();

            foreach (var group in Children)
            {
                ((treeGroup)group).UpdateAssetsCount();

                // Each group is recounted from its units first, so the fleet total follows current
                // unit statuses; a child that is not a treeGroup throws InvalidCastException.
                var g = ((treeGroup)group).AssetsCount;
                AssetsCount.ActiveCount += g.ActiveCount;
                AssetsCount.OffCount += g.OffCount;
                AssetsCount.IdleCount += g.IdleCount;
                AssetsCount.DisconnectedCount += g.DisconnectedCount;
            }
        }

        public void FinishSerialization()
        {
            // The serializer ignores Parent, so links are rebuilt here from fleet to group and
            // from group to unit; the fleet's own Parent is left as it is, and deeper levels are
            // not visited.
            foreach (var group in this.Children)
            {
                group.Parent = this;

                foreach (var unit in ((treeGroup)group).Children)
                {
                    unit.Parent = group;
                }
            }

            // The counts that came in the JSON are replaced by counts derived from the unit
            // statuses.
            UpdateAssetsCount();
        }
    }

    [DataContract]
    public class treeGroup : collapsableNode
    {
        public treeGroup(int id, string name, List<treeNode> children = null, LiveAssetsCount assetsCount = null) : base(id, name, children)
        {
            CellType = eCellSearchType.group;
            AssetsCount = assetsCount == null ? new LiveAssetsCount() : assetsCount;
        }

        public override void UpdateAssetsCount()
        {
            AssetsCount = new LiveAssetsCount();

            foreach (var unit in Children)
            {
                // Every child must be a treeUnit with a non-null Live, or this throws. Idle goes
                // to IdleCount here, while treeUnit.IsFilterMatch shows idle units under the
                // active switch.
                switch (((treeUnit)unit).Live.Status)
                {
                    case eUnitStatus.off:
                        {
                            AssetsCount.OffCount += 1;
                            break;
                        }
                    case eUnitStatus.on:
                    case eUnitStatus.moving:
                    case eUnitStatus.stop:
                        {
                            AssetsCount.ActiveCount += 1;
                            break;
                        }
                    case eUnitStatus.idle:
                        {
                            AssetsCount.IdleCount += 1;
                            break;
                        }
                    case eUnitStatus.disconnected:
                        {
                            AssetsCount.DisconnectedCount += 1;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Represents the leaf a the tree
    /// </summary>
    [DataContract]
    public class treeUnit : treeNode
    {
        public treeUnit(int id, string name, treeUnitLive liveData = null) : base(id, name)
        {
            CellType = eCellSearchType.unit;
            Live = liveData;
        }

        [DataMember(Name = "treeUnitLiveData")]
        public treeUnitLive Live { get; set; }

        public override bool IsFilterMatch(bool statusActive, bool statusOff, bool statusDisconnected)
        {
            // Live must not be null. Example: a moving unit is shown only when statusActive is
            // true; a status outside the listed ones returns false.
            switch (Live.Status)
            {
                case eUnitStatus.off:
                    return statusOff;
                case eUnitStatus.on:                        
                case eUnitStatus.moving:                        
                case eUnitStatus.stop:
                case eUnitStatus.idle:   
                    return statusActive;
                case eUnitStatus.disconnected:
                    return statusDisconnected;
            }

            return false;
        }
    }

    [DataContract]
    public class LiveAssetsCount
    {
        [DataMember(Name = "ActiveCount")]
        public int ActiveCount { get; set; }

        [DataMember(Name = "OffCount")]
        public int OffCount { get; set; }

        [DataMember(Name = "DisconnectedCount")]
        public int DisconnectedCount { get; set; }

        [DataMember(Name = "IdleCount")]
        public int IdleCount { get; set; }

        /// <summary>
        /// Same mapping as treeGroup.UpdateAssetsCount: on, moving and stop count as active and
        /// idle on its own; any other value changes nothing.
        /// </summary>
        public void Add(eUnitStatus status)
        {
            switch (status)
            {
                case eUnitStatus.off: OffCount++; break;
                case eUnitStatus.on:
                case eUnitStatus.moving:
                case eUnitStatus.stop:
                    ActiveCount++; break;
                case eUnitStatus.idle: IdleCount++; break;
                case eUnitStatus.disconnected: DisconnectedCount++; break;
            }
        }
    }

    /// <summary>
    /// Live data that represents the state of the unit
    /// </summary>
    [DataContract]
    public class treeUnitLive
    {
        [DataMember(Name = "treeUnitLiveStatus")]
        public eUnitStatus Status { get; set; } = eUnitStatus.disconnected;

        [DataMember(Name = "treeUnitLiveAddress")]
        public string Address { get; set; } = string.Empty;

        [DataMember(Name = "treeUnitLiveBatteryLevel")]
        public string BatteryLevel { get; set; } = string.Empty;

        [DataMember(Name = "treeUnitLiveSpeed")]
        public string Speed { get; set; } = string.Empty;

        [DataMember(Name = "treeUnitLiveFuelLevel")]
        public string FuelLevel { get; set; } = string.Empty;

        [DataMember(Name = "treeUnitLiveDriverName")]
        public string DriverName { get; set; } = string.Empty;


        public treeUnitLive(eUnitStatus status, string address, string batteryLevel, string speed, string fuelLevel, string driverName = null)
        {
            Status = status;
            // A null driver name keeps the empty default.
            if (driverName != null)
                DriverName = driverName;
            Address = address;

            // For a disconnected unit, speed and fuel level stay empty whatever was passed;
            // address and battery level are stored in every case.
            if (status != eUnitStatus.disconnected)
            {
                Speed = speed;
                FuelLevel = fuelLevel;
            }

            BatteryLevel = batteryLevel;
        }
    }

}
