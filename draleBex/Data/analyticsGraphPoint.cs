/*
 * Models one point of an analytics graph: an X coordinate, two Y coordinates, main and secondary
 * values, and three score values. The class is also its own IComparer, so an instance can be
 * passed to non-generic sorts such as Array.Sort or ArrayList.Sort. Those sorts order points by
 * CoordinateX alone. Clone makes an independent copy, because every property is an int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace draleBex.Data
{
    public class analyticsGraphPoint : IComparer
    {
        /// <summary>
        /// All values stay 0. This form serves as a bare comparer instance or as a point to fill
        /// through the setters.
        /// </summary>
        public analyticsGraphPoint()
        {

        }

        [JsonConstructor]
        public analyticsGraphPoint(int coordinateX, int coordinateYMainValue, int coordinateYSecondaryValue, int mainValue, int secondaryValue, int disciplineValue, int drivingValue, int productivityValue )
        {
            this.CoordinateX = coordinateX;
            this.CoordinateYMainValue = coordinateYMainValue;
            this.CoordinateYSecondaryValue = coordinateYSecondaryValue;
            this.MainValue = mainValue;
            this.SecondaryValue = secondaryValue;
            this.DisciplineValue = disciplineValue;
            this.DrivingValue = drivingValue;
            this.ProductivityValue = productivityValue;
        }

        /// <summary>
        /// MemberwiseClone copies every backing field. All of them are ints, so changing the clone
        /// never changes the original.
        /// </summary>
        public analyticsGraphPoint Clone()
        {
            return this.MemberwiseClone() as analyticsGraphPoint;
        }
                   
        public int CoordinateX { get; set; }
        public int CoordinateYMainValue { get; set; }
        public int CoordinateYSecondaryValue { get; set; }

        public int MainValue { get; set; }
        public int SecondaryValue { get; set; }

        public int DisciplineValue { get; set; }
        public int DrivingValue { get; set; }
        public int ProductivityValue { get; set; }

        /// <summary>
        /// Compares this point with obj using the same X-only rule as Compare.
        /// </summary>
        public int CompareTo(object obj)
        {
            return Compare(this, obj);
        }

        /// <summary>
        /// Returns -1, 0 or 1 from CoordinateX alone. For example, X 3 against X 7 gives -1. Points
        /// with equal X compare as 0 even if their other values differ, so their relative order
        /// after a sort is not fixed. A non-point argument throws InvalidCastException, and a null
        /// argument throws NullReferenceException.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            analyticsGraphPoint p1 = (analyticsGraphPoint)x;
            analyticsGraphPoint p2 = (analyticsGraphPoint)y;
            if (p1.CoordinateX > p2.CoordinateX)
            {
                return 1;
            }
            else if (p1.CoordinateX < p2.CoordinateX)
            {
                return -1;
            }
            return 0;
        }
    }
}
