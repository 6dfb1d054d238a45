using System.Collections.Generic;
using x_commonOTOTOiOS;

namespace x_commonOTOTOiOS.Tests
{
    /// <summary>
    /// Two fleets, three groups, five units: North{Buses{Bus 1 moving, Bus 2 off}, Vans{Van A
    /// disconnected, Van B idle}}, South{Trucks{Truck X on}}. Unit IDs 1..5 in tree order.
    /// </summary>
    static class SampleTree
    {
        static treeUnit Unit(int id, string name, eUnitStatus status) =>
            new treeUnit(id, name, new treeUnitLive(status, "Street " + id, "12.5", "40", "60", "Driver " + id));

        public static List<treeNode> Build() => new List<treeNode>
        {
            new treeFleet(1, "North", new List<treeNode>
            {
                new treeGroup(1, "Buses", new List<treeNode> { Unit(1, "Bus 1", eUnitStatus.moving), Unit(2, "Bus 2", eUnitStatus.off) }),
                new treeGroup(2, "Vans", new List<treeNode> { Unit(3, "Van A", eUnitStatus.disconnected), Unit(4, "Van B", eUnitStatus.idle) }),
            }),
            new treeFleet(2, "South", new List<treeNode>
            {
                new treeGroup(3, "Trucks", new List<treeNode> { Unit(5, "Truck X", eUnitStatus.on) }),
            }),
        };
    }
}
