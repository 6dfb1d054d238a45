/*
 * Event data for ctrlLineGraph's OnValueChanged: the main and secondary values of the point under
 * the area's right edge, that point itself, and which graph was showing.
 */
using System;

namespace draleBex
{
    public class GraphEventsArgs : EventArgs
    {
        public GraphEventsArgs(int mainValue, int secondaryValue, Data.analyticsGraphPoint point, eToggleGraphs currentGraph)
        {
            MainValue = mainValue;
            SecondaryValue = secondaryValue;
            Point = point;
            CurrentGraph = currentGraph;
        }

        public int MainValue { get; set; }
        public int SecondaryValue { get; set; }
        public Data.analyticsGraphPoint Point { get; set; }
        public eToggleGraphs CurrentGraph { get; set; }
    }
}
