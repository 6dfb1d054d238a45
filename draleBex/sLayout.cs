/*
 * Keeps the screen layout values for list rows and screens as static, lazily built
 * RelativeLayout.LayoutParams objects, grouped in regions that each pair a set of properties with
 * one Init method. Each getter checks only its own backing field. When that field is null, the
 * getter runs its region's Init, which fills every field of that region at once from LayoutGrid
 * calls with fixed numbers. So the first read of any property in a region builds the whole region,
 * and later reads return the stored objects until a setter or another Init call replaces them. No
 * Init method reads a property or touches another region, so regions can be first read in any
 * order.
 */
using Android.Widget;
using x_Android;
using static draleBex.clsSystem;
using static x_Android.ControlsManager;
namespace draleBex
{
    /// <summary>
    /// Every member is static, so all callers share one stored object per property. A change made
    /// to a returned LayoutParams object, or a value given to a setter, is seen by every later
    /// reader of that property.
    /// </summary>
    public class sLayout
    {
        #region cell fleet
        /// <summary>
        /// Backing field for cellFleet_Layout. It is null before first use and again after a caller
        /// sets the property to null; either way the next read rebuilds the whole fleet region.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Layout;
        public static RelativeLayout.LayoutParams cellFleet_Layout
        {
            // A null field here runs InitCellFleet, which overwrites all twenty-five fleet fields,
            // including ones a caller replaced. Example: a caller sets cellFleet_Icon to its own
            // object, then sets cellFleet_Header to null. The next read of cellFleet_Header reruns
            // InitCellFleet, and cellFleet_Icon goes back to the value built there.
            get { if (_cellFleet_Layout == null) InitCellFleet(); return _cellFleet_Layout; }
            // The setter only stores; it does not run InitCellFleet. If a caller assigns a
            // property before any read, the first later read of an empty sibling runs
            // InitCellFleet, and that overwrites the assigned value too.
            set { _cellFleet_Layout = value; }
        }

        /// <summary>
        /// InitCellFleet gives it first value 2, second value 1.5, third 10.5 and fourth 1.75. The
        /// two padding pieces start at the same first value and share its second and fourth values,
        /// so they line up with its left end.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_liveBackground;
        public static RelativeLayout.LayoutParams cellFleet_liveBackground
        {
            get { if (_cellFleet_liveBackground == null) InitCellFleet(); return _cellFleet_liveBackground; }
            set { _cellFleet_liveBackground = value; }
        }

        /// <summary>
        /// InitCellFleet builds it with zero for all three numbers, unlike the placed elements of
        /// this row.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_btnShowAnalytics;
        public static RelativeLayout.LayoutParams cellFleet_btnShowAnalytics
        {
            get { if (_cellFleet_btnShowAnalytics == null) InitCellFleet(); return _cellFleet_btnShowAnalytics; }
            set { _cellFleet_btnShowAnalytics = value; }
        }

        /// <summary>
        /// Built through getLayoutParamsImage with four zero arguments, where the unit-search icon
        /// gets real numbers.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Icon;
        public static RelativeLayout.LayoutParams cellFleet_Icon
        {
            get { if (_cellFleet_Icon == null) InitCellFleet(); return _cellFleet_Icon; }
            set { _cellFleet_Icon = value; }
        }

        /// <summary>
        /// Placed at first value 2.8, which is 0.8 past the 2 where the padding pieces and live
        /// background begin. Its second value, 1.8, is 0.3 more than their 1.5.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Header;
        public static RelativeLayout.LayoutParams cellFleet_Header
        {
            get { if (_cellFleet_Header == null) InitCellFleet(); return _cellFleet_Header; }
            set { _cellFleet_Header = value; }
        }

        /// <summary>
        /// Built from four zeros in InitCellFleet.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_SubHeader;
        public static RelativeLayout.LayoutParams cellFleet_SubHeader
        {
            get { if (_cellFleet_SubHeader == null) InitCellFleet(); return _cellFleet_SubHeader; }
            set { _cellFleet_SubHeader = value; }
        }

        /// <summary>
        /// One of four status icons whose first values step by 2.5 along the row (3, 5.5, 8, 10.5).
        /// Each count label starts 0.3 after its icon.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_onUnitsIcon;
        public static RelativeLayout.LayoutParams cellFleet_onUnitsIcon
        {
            get { if (_cellFleet_onUnitsIcon == null) InitCellFleet(); return _cellFleet_onUnitsIcon; }
            set { _cellFleet_onUnitsIcon = value; }
        }

        /// <summary>
        /// The count label uses fourth value 0.4, the same as its icon's size. Its second value 2.6
        /// is 0.15 less than the icons' 2.75.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_txtOnUnitsCounts;
        public static RelativeLayout.LayoutParams cellFleet_txtOnUnitsCounts
        {
            get { if (_cellFleet_txtOnUnitsCounts == null) InitCellFleet(); return _cellFleet_txtOnUnitsCounts; }
            set { _cellFleet_txtOnUnitsCounts = value; }
        }

        /// <summary>
        /// The ON, OFF and Idle labels step by 0.8 from 8.6, each with third value 0.6. That leaves
        /// 0.2 between neighbours: 8.6 + 0.6 = 9.2, and the next label starts at 9.4.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_ON_Text;
        public static RelativeLayout.LayoutParams cellFleet_ON_Text
        {
            get { if (_cellFleet_ON_Text == null) InitCellFleet(); return _cellFleet_ON_Text; }
            set { _cellFleet_ON_Text = value; }
        }

        /// <summary>
        /// Last of the three small labels at 10.2 = 9.4 + 0.8, sharing their second value 2.3 and
        /// fourth value 0.2.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Idle_Text;
        public static RelativeLayout.LayoutParams cellFleet_Idle_Text
        {
            get { if (_cellFleet_Idle_Text == null) InitCellFleet(); return _cellFleet_Idle_Text; }
            set { _cellFleet_Idle_Text = value; }
        }

        /// <summary>
        /// Last status icon, at 10.5 = 8 + 2.5. Its count label at 10.8 with third value 1 reaches
        /// 11.8, within the row's 1 + 12 = 13.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_idleUnitsIcon;
        public static RelativeLayout.LayoutParams cellFleet_idleUnitsIcon
        {
            get { if (_cellFleet_idleUnitsIcon == null) InitCellFleet(); return _cellFleet_idleUnitsIcon; }
            set { _cellFleet_idleUnitsIcon = value; }
        }

        /// <summary>
        /// Rebuilt only by InitCellFleet; the group row has its own value at second value 2.1.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_txtIdleUnitsCount;
        public static RelativeLayout.LayoutParams cellFleet_txtIdleUnitsCount
        {
            get { if (_cellFleet_txtIdleUnitsCount == null) InitCellFleet(); return _cellFleet_txtIdleUnitsCount; }
            set { _cellFleet_txtIdleUnitsCount = value; }
        }

        /// <summary>
        /// Middle label of the three at 9.4 = 8.6 + 0.8.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_OFF_Text;
        public static RelativeLayout.LayoutParams cellFleet_OFF_Text
        {
            get { if (_cellFleet_OFF_Text == null) InitCellFleet(); return _cellFleet_OFF_Text; }
            set { _cellFleet_OFF_Text = value; }
        }

        /// <summary>
        /// Second status icon at 5.5, one step of 2.5 after the first at 3.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_offUnitsIcon;
        public static RelativeLayout.LayoutParams cellFleet_offUnitsIcon
        {
            get { if (_cellFleet_offUnitsIcon == null) InitCellFleet(); return _cellFleet_offUnitsIcon; }
            set { _cellFleet_offUnitsIcon = value; }
        }

        /// <summary>
        /// Uses third value 1.1 instead of the 1 of the other three count labels. 5.8 + 1.1 = 6.9
        /// still ends before the next icon at 8.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_txtOffUnitsCount;
        public static RelativeLayout.LayoutParams cellFleet_txtOffUnitsCount
        {
            get { if (_cellFleet_txtOffUnitsCount == null) InitCellFleet(); return _cellFleet_txtOffUnitsCount; }
            set { _cellFleet_txtOffUnitsCount = value; }
        }

        /// <summary>
        /// InitCellFleet gives it the same four numbers as cellFleet_txtDisconnectedUnitsCount
        /// (8.3, 2.6, 1, 0.4), so the two cover one area.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Disconnected_Text;
        public static RelativeLayout.LayoutParams cellFleet_Disconnected_Text
        {
            get { if (_cellFleet_Disconnected_Text == null) InitCellFleet(); return _cellFleet_Disconnected_Text; }
            set { _cellFleet_Disconnected_Text = value; }
        }

        /// <summary>
        /// Uses size 0.44 where the other three status icons use 0.4, at first value 8.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_disconnectedUnitsIcon;
        public static RelativeLayout.LayoutParams cellFleet_disconnectedUnitsIcon
        {
            get { if (_cellFleet_disconnectedUnitsIcon == null) InitCellFleet(); return _cellFleet_disconnectedUnitsIcon; }
            set { _cellFleet_disconnectedUnitsIcon = value; }
        }

        /// <summary>
        /// 8.3 = 8 + 0.3, the same label-after-icon offset used by the other count labels.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_txtDisconnectedUnitsCount;
        public static RelativeLayout.LayoutParams cellFleet_txtDisconnectedUnitsCount
        {
            get { if (_cellFleet_txtDisconnectedUnitsCount == null) InitCellFleet(); return _cellFleet_txtDisconnectedUnitsCount; }
            set { _cellFleet_txtDisconnectedUnitsCount = value; }
        }

        /// <summary>
        /// Square built with zero for position and size, with fitLeftByRatio.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_alertsIcon;
        public static RelativeLayout.LayoutParams cellFleet_alertsIcon
        {
            get { if (_cellFleet_alertsIcon == null) InitCellFleet(); return _cellFleet_alertsIcon; }
            set { _cellFleet_alertsIcon = value; }
        }

        /// <summary>
        /// Built from four zeros.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_Seperator;
        public static RelativeLayout.LayoutParams cellFleet_Seperator
        {
            get { if (_cellFleet_Seperator == null) InitCellFleet(); return _cellFleet_Seperator; }
            set { _cellFleet_Seperator = value; }
        }

        /// <summary>
        /// The tree lines and collapse cells of the fleet, group and unit-search rows all use first
        /// value 1.5, so they stay in one column across row kinds. This line's second value 1 and
        /// fourth value 2.5 match the fleet row itself.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_verticalTreeLine;
        public static RelativeLayout.LayoutParams cellFleet_verticalTreeLine
        {
            get { if (_cellFleet_verticalTreeLine == null) InitCellFleet(); return _cellFleet_verticalTreeLine; }
            set { _cellFleet_verticalTreeLine = value; }
        }
        /// <summary>
        /// Square of 0.8 at 1.5, 2. The group row puts its collapse cell at 1.5, 1.5, keeping the
        /// 0.5 offset found between the two rows.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_collapseCell;
        public static RelativeLayout.LayoutParams cellFleet_collapseCell
        {
            get { if (_cellFleet_collapseCell == null) InitCellFleet(); return _cellFleet_collapseCell; }
            set { _cellFleet_collapseCell = value; }
        }
        /// <summary>
        /// 2.45 + 0.45 = 2.9 = 2 + 0.9, so this piece ends where cellFleet_paddingRounded ends.
        /// Change both together to keep that.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_paddingBackground;
        public static RelativeLayout.LayoutParams cellFleet_paddingBackground
        {
            get { if (_cellFleet_paddingBackground == null) InitCellFleet(); return _cellFleet_paddingBackground; }
            set { _cellFleet_paddingBackground = value; }
        }
        /// <summary>
        /// Starts at 2 like cellFleet_liveBackground and covers the first 0.9 of its 10.5.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_paddingRounded;
        public static RelativeLayout.LayoutParams cellFleet_paddingRounded
        {
            get { if (_cellFleet_paddingRounded == null) InitCellFleet(); return _cellFleet_paddingRounded; }
            set { _cellFleet_paddingRounded = value; }
        }
        /// <summary>
        /// Built from four zeros in InitCellFleet.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellFleet_btnCollapse;
        public static RelativeLayout.LayoutParams cellFleet_btnCollapse
        {
            get { if (_cellFleet_btnCollapse == null) InitCellFleet(); return _cellFleet_btnCollapse; }
            set { _cellFleet_btnCollapse = value; }
        }
        /// <summary>
        /// Assignments here go through the public setters, which only store and never call a
        /// getter, so this method cannot re-enter itself. Calling it directly rebuilds every fleet
        /// value and replaces any that callers set.
        /// </summary>
        public static void InitCellFleet()
        {
            // The row spans second values 1 to 1 + 2.5 = 3.5, the same end as
            // cellFleet_verticalTreeLine below. Changing this fourth value means changing that
            // line's too.
            cellFleet_Layout = LayoutGrid.getLayoutParams(1, 1, 12, 2.5);
            cellFleet_liveBackground = LayoutGrid.getLayoutParams(2, 1.5, 10.5, 1.75);
            cellFleet_paddingRounded=LayoutGrid.getLayoutParams(2, 1.5, 0.9, 1.75);
            cellFleet_paddingBackground = LayoutGrid.getLayoutParams(2.45, 1.5, 0.45, 1.75);
            // These zero-argument entries still go through LayoutGrid, so their fields are
            // assigned like the rest and reading them does not rerun this method on each call.
            cellFleet_btnShowAnalytics = LayoutGrid.getLayoutParamsSquare(0, 0, 0, eLayoutOptions.fitLeftByRatio);
            cellFleet_Icon = LayoutGrid.getLayoutParamsImage(0, 0, 0, 0);
            cellFleet_Header = LayoutGrid.getLayoutParams(2.8, 1.8, 8.5, 1);
            cellFleet_SubHeader = LayoutGrid.getLayoutParams(0, 0, 0, 0);
            
            // Each status group in this method is set as count label, icon and small label, with
            // the label at icon + 0.3.
            cellFleet_txtOnUnitsCounts = LayoutGrid.getLayoutParams(3.3, 2.6, 1, 0.4);
            cellFleet_onUnitsIcon = LayoutGrid.getLayoutParamsSquare(3, 2.75, 0.4, eLayoutOptions.fitLeftByRatio);
            cellFleet_ON_Text = LayoutGrid.getLayoutParams(8.6, 2.3, 0.6, 0.2);

            // Off count label: 5.8 = 5.5 + 0.3.
            cellFleet_txtOffUnitsCount = LayoutGrid.getLayoutParams(5.8, 2.6, 1.1, 0.4);
            cellFleet_OFF_Text = LayoutGrid.getLayoutParams(9.4, 2.3, 0.6, 0.2);
            cellFleet_offUnitsIcon = LayoutGrid.getLayoutParamsSquare(5.5, 2.75, 0.4, eLayoutOptions.fitLeftByRatio);

            // Disconnected count label: 8.3 = 8 + 0.3.
            cellFleet_txtDisconnectedUnitsCount = LayoutGrid.getLayoutParams(8.3, 2.6, 1, 0.4);
            cellFleet_Disconnected_Text = LayoutGrid.getLayoutParams(8.3, 2.6, 1, 0.4);
            cellFleet_disconnectedUnitsIcon = LayoutGrid.getLayoutParamsSquare(8, 2.75, 0.44, eLayoutOptions.fitLeftByRatio);

            // Idle count label: 10.8 = 10.5 + 0.3.
            cellFleet_txtIdleUnitsCount = LayoutGrid.getLayoutParams(10.8, 2.6, 1, 0.4);
            cellFleet_Idle_Text = LayoutGrid.getLayoutParams(10.2, 2.3, 0.6, 0.2);
            cellFleet_idleUnitsIcon = LayoutGrid.getLayoutParamsSquare(10.5, 2.75, 0.4, eLayoutOptions.fitLeftByRatio);

            cellFleet_alertsIcon = LayoutGrid.getLayoutParamsSquare(0, 0, 0, eLayoutOptions.fitLeftByRatio);

            // The thin 0.02 line runs from second value 1 with fourth value 2.5, matching the row
            // set at the top of this method.
            cellFleet_verticalTreeLine = LayoutGrid.getLayoutParams(1.5, 1, 0.02, 2.5);
            cellFleet_Seperator = LayoutGrid.getLayoutParams(0, 0, 0, 0);
            // Collapse cell shares first value 1.5 with the tree line.
            cellFleet_collapseCell = LayoutGrid.getLayoutParamsSquare(1.5, 2, 0.8, eLayoutOptions.fitLeftByRatio);
            cellFleet_btnCollapse = LayoutGrid.getLayoutParams(0, 0, 0, 0);
        }
        #endregion

        #region cell group
        /// <summary>
        /// Group row counterpart of the fleet region. Every getter here runs InitCellGroup and
        /// never InitCellFleet, so the two row kinds are built and reset separately.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_Layout;
        public static RelativeLayout.LayoutParams cellGroup_Layout
        {
            // A null field runs InitCellGroup, which overwrites all twenty-six group fields,
            // including values callers set earlier.
            get { if (_cellGroup_Layout == null) InitCellGroup(); return _cellGroup_Layout; }
            // Storing here does not build the other group values. A later read of any empty group
            // property still runs InitCellGroup and replaces this one.
            set { _cellGroup_Layout = value; }
        }

        /// <summary>
        /// Same first value, third value and fourth value as the fleet live background, but second
        /// value 1 instead of 1.5.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_liveBackground;
        public static RelativeLayout.LayoutParams cellGroup_liveBackground
        {
            get { if (_cellGroup_liveBackground == null) InitCellGroup(); return _cellGroup_liveBackground; }
            set { _cellGroup_liveBackground = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_btnShowAnalytics;
        public static RelativeLayout.LayoutParams cellGroup_btnShowAnalytics
        {
            get { if (_cellGroup_btnShowAnalytics == null) InitCellGroup(); return _cellGroup_btnShowAnalytics; }
            set { _cellGroup_btnShowAnalytics = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_Icon;
        public static RelativeLayout.LayoutParams cellGroup_Icon
        {
            get { if (_cellGroup_Icon == null) InitCellGroup(); return _cellGroup_Icon; }
            set { _cellGroup_Icon = value; }
        }

        /// <summary>
        /// Header at 2.8, 1.3: the fleet header's place with its second value 0.5 lower.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_Header;
        public static RelativeLayout.LayoutParams cellGroup_Header
        {
            get { if (_cellGroup_Header == null) InitCellGroup(); return _cellGroup_Header; }
            set { _cellGroup_Header = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_SubHeader;
        public static RelativeLayout.LayoutParams cellGroup_SubHeader
        {
            get { if (_cellGroup_SubHeader == null) InitCellGroup(); return _cellGroup_SubHeader; }
            set { _cellGroup_SubHeader = value; }
        }

        /// <summary>
        /// Status icons keep the fleet row's first values 3, 5.5, 8 and 10.5, at second value 2.25.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_onUnitsIcon;
        public static RelativeLayout.LayoutParams cellGroup_onUnitsIcon
        {
            get { if (_cellGroup_onUnitsIcon == null) InitCellGroup(); return _cellGroup_onUnitsIcon; }
            set { _cellGroup_onUnitsIcon = value; }
        }

        /// <summary>
        /// Count label at 3.3 = 3 + 0.3, second value 2.1.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_txtOnUnitsCounts;
        public static RelativeLayout.LayoutParams cellGroup_txtOnUnitsCounts
        {
            get { if (_cellGroup_txtOnUnitsCounts == null) InitCellGroup(); return _cellGroup_txtOnUnitsCounts; }
            set { _cellGroup_txtOnUnitsCounts = value; }
        }

        /// <summary>
        /// ON label at 8.6, 1.8, and again 0.8 before the OFF label.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_ON_Text;
        public static RelativeLayout.LayoutParams cellGroup_ON_Text
        {
            get { if (_cellGroup_ON_Text == null) InitCellGroup(); return _cellGroup_ON_Text; }
            set { _cellGroup_ON_Text = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_Idle_Text;
        public static RelativeLayout.LayoutParams cellGroup_Idle_Text
        {
            get { if (_cellGroup_Idle_Text == null) InitCellGroup(); return _cellGroup_Idle_Text; }
            set { _cellGroup_Idle_Text = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_idleUnitsIcon;
        public static RelativeLayout.LayoutParams cellGroup_idleUnitsIcon
        {
            get { if (_cellGroup_idleUnitsIcon == null) InitCellGroup(); return _cellGroup_idleUnitsIcon; }
            set { _cellGroup_idleUnitsIcon = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_txtIdleUnitsCount;
        public static RelativeLayout.LayoutParams cellGroup_txtIdleUnitsCount
        {
            get { if (_cellGroup_txtIdleUnitsCount == null) InitCellGroup(); return _cellGroup_txtIdleUnitsCount; }
            set { _cellGroup_txtIdleUnitsCount = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_OFF_Text;
        public static RelativeLayout.LayoutParams cellGroup_OFF_Text
        {
            get { if (_cellGroup_OFF_Text == null) InitCellGroup(); return _cellGroup_OFF_Text; }
            set { _cellGroup_OFF_Text = value; }
        }

        /// <summary>
        /// Off icon at 5.5, 2.25.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_offUnitsIcon;
        public static RelativeLayout.LayoutParams cellGroup_offUnitsIcon
        {
            get { if (_cellGroup_offUnitsIcon == null) InitCellGroup(); return _cellGroup_offUnitsIcon; }
            set { _cellGroup_offUnitsIcon = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_txtOffUnitsCount;
        public static RelativeLayout.LayoutParams cellGroup_txtOffUnitsCount
        {
            get { if (_cellGroup_txtOffUnitsCount == null) InitCellGroup(); return _cellGroup_txtOffUnitsCount; }
            set { _cellGroup_txtOffUnitsCount = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_Disconnected_Text;
        public static RelativeLayout.LayoutParams cellGroup_Disconnected_Text
        {
            get { if (_cellGroup_Disconnected_Text == null) InitCellGroup(); return _cellGroup_Disconnected_Text; }
            set { _cellGroup_Disconnected_Text = value; }
        }

        /// <summary>
        /// Size 0.44 as in the fleet row.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_disconnectedUnitsIcon;
        public static RelativeLayout.LayoutParams cellGroup_disconnectedUnitsIcon
        {
            get { if (_cellGroup_disconnectedUnitsIcon == null) InitCellGroup(); return _cellGroup_disconnectedUnitsIcon; }
            set { _cellGroup_disconnectedUnitsIcon = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_txtDisconnectedUnitsCount;
        public static RelativeLayout.LayoutParams cellGroup_txtDisconnectedUnitsCount
        {
            get { if (_cellGroup_txtDisconnectedUnitsCount == null) InitCellGroup(); return _cellGroup_txtDisconnectedUnitsCount; }
            set { _cellGroup_txtDisconnectedUnitsCount = value; }
        }

        private static RelativeLayout.LayoutParams _cellGroup_alertsIcon;
        public static RelativeLayout.LayoutParams cellGroup_alertsIcon
        {
            get { if (_cellGroup_alertsIcon == null) InitCellGroup(); return _cellGroup_alertsIcon; }
            set { _cellGroup_alertsIcon = value; }
        }
        /// <summary>
        /// Uses all four numbers of cellUnitSearch_horizontalTreeLine (1.5, 1.85, 0.5, 0), so both
        /// row kinds place this line alike; edit the two together.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_horizontalTreeLine;
        public static RelativeLayout.LayoutParams cellGroup_horizontalTreeLine
        {
            get { if (_cellGroup_horizontalTreeLine == null) InitCellGroup(); return _cellGroup_horizontalTreeLine; }
            set { _cellGroup_horizontalTreeLine = value; }
        }
        /// <summary>
        /// Thin 0.02 line from second value 1 with fourth value 2.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_verticalTreeLine;
        public static RelativeLayout.LayoutParams cellGroup_verticalTreeLine
        {
            get { if (_cellGroup_verticalTreeLine == null) InitCellGroup(); return _cellGroup_verticalTreeLine; }
            set { _cellGroup_verticalTreeLine = value; }
        }
        /// <summary>
        /// Square of 0.8 at 1.5, 1.5.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_collapseCell;
        public static RelativeLayout.LayoutParams cellGroup_collapseCell
        {
            get { if (_cellGroup_collapseCell == null) InitCellGroup(); return _cellGroup_collapseCell; }
            set { _cellGroup_collapseCell = value; }
        }

        /// <summary>
        /// Built with the same four numbers as cellGroup_verticalTreeLine (1.5, 1, 0.02, 2), from
        /// its own LayoutGrid call.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_verticalFleetTreeLine;
        public static RelativeLayout.LayoutParams cellGroup_verticalFleetTreeLine
        {
            get { if (_cellGroup_verticalFleetTreeLine == null) InitCellGroup(); return _cellGroup_verticalFleetTreeLine; }
            set { _cellGroup_verticalFleetTreeLine = value; }
        }
        /// <summary>
        /// 2.45 + 0.45 = 2.9 = 2 + 0.9, as in the fleet row, so this piece ends where
        /// cellGroup_paddingRounded ends.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_paddingBackground;
        public static RelativeLayout.LayoutParams cellGroup_paddingBackground
        {
            get { if (_cellGroup_paddingBackground == null) InitCellGroup(); return _cellGroup_paddingBackground; }
            set { _cellGroup_paddingBackground = value; }
        }
        /// <summary>
        /// Starts at 2 with third value 0.9, second value 1.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_paddingRounded;
        public static RelativeLayout.LayoutParams cellGroup_paddingRounded
        {
            get { if (_cellGroup_paddingRounded == null) InitCellGroup(); return _cellGroup_paddingRounded; }
            set { _cellGroup_paddingRounded = value; }
        }
        /// <summary>
        /// Built from four zeros.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellGroup_btnCollapse;
        public static RelativeLayout.LayoutParams cellGroup_btnCollapse
        {
            get { if (_cellGroup_btnCollapse == null) InitCellGroup(); return _cellGroup_btnCollapse; }
            set { _cellGroup_btnCollapse = value; }
        }
        /// <summary>
        /// Mirrors InitCellFleet for a row whose fourth value is 2 instead of 2.5. Every element's
        /// second value is 0.5 lower: background 1.5 to 1, header 1.8 to 1.3, counts 2.6 to 2.1,
        /// icons 2.75 to 2.25, labels 2.3 to 1.8, collapse cell 2 to 1.5. The row and its tree
        /// lines keep second value 1. First values are unchanged.
        /// </summary>
        public static void InitCellGroup()
        {
            // 1 + 2 = 3, the end the vertical tree lines below also reach.
            cellGroup_Layout = LayoutGrid.getLayoutParams(1, 1, 12, 2);
            cellGroup_liveBackground = LayoutGrid.getLayoutParams(2, 1, 10.5, 1.75);
            cellGroup_paddingRounded = LayoutGrid.getLayoutParams(2, 1, 0.9, 1.75);
            cellGroup_paddingBackground = LayoutGrid.getLayoutParams(2.45, 1, 0.45, 1.75);
            cellGroup_btnShowAnalytics = LayoutGrid.getLayoutParamsSquare(0, 0, 0, eLayoutOptions.fitLeftByRatio);
            
            cellGroup_Icon = LayoutGrid.getLayoutParamsImage(0, 0, 0, 0);
            cellGroup_Header = LayoutGrid.getLayoutParams(2.8, 1.3, 8.5, 1);
            cellGroup_SubHeader = LayoutGrid.getLayoutParams(0, 0, 0, 0);

            // Same order as the fleet method: count label, icon, small label.
            cellGroup_txtOnUnitsCounts = LayoutGrid.getLayoutParams(3.3, 2.1, 1, 0.4);
            cellGroup_onUnitsIcon = LayoutGrid.getLayoutParamsSquare(3, 2.25, 0.4, eLayoutOptions.fitLeftByRatio);
            cellGroup_ON_Text = LayoutGrid.getLayoutParams(8.6, 1.8, 0.6, 0.2);

            cellGroup_txtOffUnitsCount = LayoutGrid.getLayoutParams(5.8, 2.1, 1.1, 0.4);
            cellGroup_OFF_Text = LayoutGrid.getLayoutParams(9.4, 1.8, 0.6, 0.2);
            cellGroup_offUnitsIcon = LayoutGrid.getLayoutParamsSquare(5.5, 2.25, 0.4, eLayoutOptions.fitLeftByRatio);

            cellGroup_txtDisconnectedUnitsCount = LayoutGrid.getLayoutParams(8.3, 2.1, 1, 0.4);
            cellGroup_Disconnected_Text = LayoutGrid.getLayoutParams(8.3, 2.1, 1, 0.4);
            cellGroup_disconnectedUnitsIcon = LayoutGrid.getLayoutParamsSquare(8, 2.25, 0.44, eLayoutOptions.fitLeftByRatio);

            cellGroup_txtIdleUnitsCount = LayoutGrid.getLayoutParams(10.8, 2.1, 1, 0.4);
            cellGroup_Idle_Text = LayoutGrid.getLayoutParams(10.2, 1.8, 0.6, 0.2);
            cellGroup_idleUnitsIcon = LayoutGrid.getLayoutParamsSquare(10.5, 2.25, 0.4, eLayoutOptions.fitLeftByRatio);

            cellGroup_alertsIcon = LayoutGrid.getLayoutParamsSquare(0, 0, 0, eLayoutOptions.fitLeftByRatio);

            // Set before the group's own tree lines.
            cellGroup_verticalFleetTreeLine = LayoutGrid.getLayoutParams(1.5, 1, 0.02, 2);
            // The group's own tree lines take the unit row's places; the vertical one spans the
            // group row's height of 2.
            cellGroup_horizontalTreeLine = LayoutGrid.getLayoutParams(1.5, 1.85, 0.5, 0);
            cellGroup_verticalTreeLine = LayoutGrid.getLayoutParams(1.5, 1, 0.02, 2);
            cellGroup_collapseCell = LayoutGrid.getLayoutParamsSquare(1.5, 1.5, 0.8, eLayoutOptions.fitLeftByRatio);
            cellGroup_btnCollapse = LayoutGrid.getLayoutParams(0, 0, 0, 0);


        }
        #endregion

        #region cell unit search
        /// <summary>
        /// Unit row layout. It starts at first value 1.4, where the fleet and group rows start at
        /// 1. InitCellUnitSearch builds all thirty-one values of this region.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_Layout;
        public static RelativeLayout.LayoutParams cellUnitSearch_Layout
        {
            // A null field runs InitCellUnitSearch, which replaces every unit-search value,
            // including ones set through setters.
            get { if (_cellUnitSearch_Layout == null) InitCellUnitSearch(); return _cellUnitSearch_Layout; }
            set { _cellUnitSearch_Layout = value; }
        }

        /// <summary>
        /// Uses the first value 2 of the fleet and group padding pieces, with third value 0 and
        /// fourth value 4.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_colorPadding;
        public static RelativeLayout.LayoutParams cellUnitSearch_colorPadding
        {
            get { if (_cellUnitSearch_colorPadding == null) InitCellUnitSearch(); return _cellUnitSearch_colorPadding; }
            set { _cellUnitSearch_colorPadding = value; }
        }

        /// <summary>
        /// Built from four zeros.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_LayoutButton;
        public static RelativeLayout.LayoutParams cellUnitSearch_LayoutButton
        {
            get { if (_cellUnitSearch_LayoutButton == null) InitCellUnitSearch(); return _cellUnitSearch_LayoutButton; }
            set { _cellUnitSearch_LayoutButton = value; }
        }

        /// <summary>
        /// Built with getLayoutParamsImage at 3.5, 1.85, with 1.5 and a final 1, where the fleet
        /// and group icons pass zeros.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_Icon;
        public static RelativeLayout.LayoutParams cellUnitSearch_Icon
        {
            get { if (_cellUnitSearch_Icon == null) InitCellUnitSearch(); return _cellUnitSearch_Icon; }
            set { _cellUnitSearch_Icon = value; }
        }

        /// <summary>
        /// Header at 4.5, 1.5 with fourth value 0.34.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_Header;
        public static RelativeLayout.LayoutParams cellUnitSearch_Header
        {
            get { if (_cellUnitSearch_Header == null) InitCellUnitSearch(); return _cellUnitSearch_Header; }
            set { _cellUnitSearch_Header = value; }
        }

        /// <summary>
        /// The sub header and the driver name share first value 4.5 and numbers 7 and 0.7, and
        /// differ only by 0.03 in second value (1.97 and 1.94).
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_SubHeader;
        public static RelativeLayout.LayoutParams cellUnitSearch_SubHeader
        {
            get { if (_cellUnitSearch_SubHeader == null) InitCellUnitSearch(); return _cellUnitSearch_SubHeader; }
            set { _cellUnitSearch_SubHeader = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_txtDriverName;
        public static RelativeLayout.LayoutParams cellUnitSearch_txtDriverName
        {
            get { if (_cellUnitSearch_txtDriverName == null) InitCellUnitSearch(); return _cellUnitSearch_txtDriverName; }
            set { _cellUnitSearch_txtDriverName = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_speedIcon;
        public static RelativeLayout.LayoutParams cellUnitSearch_speedIcon
        {
            get { if (_cellUnitSearch_speedIcon == null) InitCellUnitSearch(); return _cellUnitSearch_speedIcon; }
            set { _cellUnitSearch_speedIcon = value; }
        }

        /// <summary>
        /// Third value 2.4, wider than the 2 of the fuel and battery level labels.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitSpeed;
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitSpeed
        {
            get { if (_cellUnitSearch_txtUnitSpeed == null) InitCellUnitSearch(); return _cellUnitSearch_txtUnitSpeed; }
            set { _cellUnitSearch_txtUnitSpeed = value; }
        }

        /// <summary>
        /// The speed, fuel and disconnected labels step by 0.8 (9.3, 10.1, 10.9) at second value
        /// 1.2, each with third value 0.6.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_speedUnits;
        public static RelativeLayout.LayoutParams cellUnitSearch_speedUnits
        {
            get { if (_cellUnitSearch_speedUnits == null) InitCellUnitSearch(); return _cellUnitSearch_speedUnits; }
            set { _cellUnitSearch_speedUnits = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelLevelUnits;
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelLevelUnits
        {
            get { if (_cellUnitSearch_fuelLevelUnits == null) InitCellUnitSearch(); return _cellUnitSearch_fuelLevelUnits; }
            set { _cellUnitSearch_fuelLevelUnits = value; }
        }

        /// <summary>
        /// Square of 0.3 at the fuel gauge's own first two values 7.4, 3.8, but with
        /// fitRightByRatio where the gauge uses fitLeftByRatio.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelIcon;
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelIcon
        {
            get { if (_cellUnitSearch_fuelIcon == null) InitCellUnitSearch(); return _cellUnitSearch_fuelIcon; }
            set { _cellUnitSearch_fuelIcon = value; }
        }

        /// <summary>
        /// 6.31 with third value 2 reaches 8.31.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitFuelLevel;
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitFuelLevel
        {
            get { if (_cellUnitSearch_txtUnitFuelLevel == null) InitCellUnitSearch(); return _cellUnitSearch_txtUnitFuelLevel; }
            set { _cellUnitSearch_txtUnitFuelLevel = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryLevelUnits;
        public static RelativeLayout.LayoutParams cellUnitSearch_batteryLevelUnits
        {
            get { if (_cellUnitSearch_batteryLevelUnits == null) InitCellUnitSearch(); return _cellUnitSearch_batteryLevelUnits; }
            set { _cellUnitSearch_batteryLevelUnits = value; }
        }

        /// <summary>
        /// Placed at the battery gauge's first two values 10.6, 3.8, as the fuel icon is at its
        /// gauge's.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryIcon;
        public static RelativeLayout.LayoutParams cellUnitSearch_batteryIcon
        {
            get { if (_cellUnitSearch_batteryIcon == null) InitCellUnitSearch(); return _cellUnitSearch_batteryIcon; }
            set { _cellUnitSearch_batteryIcon = value; }
        }

        /// <summary>
        /// 9.51 with third value 2 reaches 11.51.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitBatteryLevel;
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitBatteryLevel
        {
            get { if (_cellUnitSearch_txtUnitBatteryLevel == null) InitCellUnitSearch(); return _cellUnitSearch_txtUnitBatteryLevel; }
            set { _cellUnitSearch_txtUnitBatteryLevel = value; }
        }
        

        private static RelativeLayout.LayoutParams _cellUnitSearch_Disconnected_Text;
        public static RelativeLayout.LayoutParams cellUnitSearch_Disconnected_Text
        {
            get { if (_cellUnitSearch_Disconnected_Text == null) InitCellUnitSearch(); return _cellUnitSearch_Disconnected_Text; }
            set { _cellUnitSearch_Disconnected_Text = value; }
        }

        /// <summary>
        /// Square built with zero for position and size.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_unitStatusIcon;
        public static RelativeLayout.LayoutParams cellUnitSearch_unitStatusIcon
        {
            get { if (_cellUnitSearch_unitStatusIcon == null) InitCellUnitSearch(); return _cellUnitSearch_unitStatusIcon; }
            set { _cellUnitSearch_unitStatusIcon = value; }
        }

        /// <summary>
        /// The only value in this class built with getLayoutParamsByCenter. Its first number 3.5
        /// matches cellUnitSearch_Icon's.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_txtUnitStatus;
        public static RelativeLayout.LayoutParams cellUnitSearch_txtUnitStatus
        {
            get { if (_cellUnitSearch_txtUnitStatus == null) InitCellUnitSearch(); return _cellUnitSearch_txtUnitStatus; }
            set { _cellUnitSearch_txtUnitStatus = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_Alert_Text;
        public static RelativeLayout.LayoutParams cellUnitSearch_Alert_Text
        {
            get { if (_cellUnitSearch_Alert_Text == null) InitCellUnitSearch(); return _cellUnitSearch_Alert_Text; }
            set { _cellUnitSearch_Alert_Text = value; }
        }

        /// <summary>
        /// At 12.8, past 1.5 + 10.5 = 12, where the row background's span ends.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_alertsIcon;
        public static RelativeLayout.LayoutParams cellUnitSearch_alertsIcon
        {
            get { if (_cellUnitSearch_alertsIcon == null) InitCellUnitSearch(); return _cellUnitSearch_alertsIcon; }
            set { _cellUnitSearch_alertsIcon = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_horizontalTreeLine;
        public static RelativeLayout.LayoutParams cellUnitSearch_horizontalTreeLine
        {
            get { if (_cellUnitSearch_horizontalTreeLine == null) InitCellUnitSearch(); return _cellUnitSearch_horizontalTreeLine; }
            set { _cellUnitSearch_horizontalTreeLine = value; }
        }
        /// <summary>
        /// First value 2.45, matching the paddingBackground pieces of the fleet and group rows,
        /// with third value 0 and fourth value 4.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_paddingHalf;
        public static RelativeLayout.LayoutParams cellUnitSearch_paddingHalf
        {
            get { if (_cellUnitSearch_paddingHalf == null) InitCellUnitSearch(); return _cellUnitSearch_paddingHalf; }
            set { _cellUnitSearch_paddingHalf = value; }
        }
        /// <summary>
        /// Starts at 1.5, the tree lines' first value, and uses the 10.5 span of the fleet and
        /// group live backgrounds.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_barckground;
        public static RelativeLayout.LayoutParams cellUnitSearch_barckground
        {
            get { if (_cellUnitSearch_barckground == null) InitCellUnitSearch(); return _cellUnitSearch_barckground; }
            set { _cellUnitSearch_barckground = value; }
        }
        /// <summary>
        /// Fourth value 0, where the fleet and group vertical tree lines use 2.5 and 2.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_verticalTreeLine;
        public static RelativeLayout.LayoutParams cellUnitSearch_verticalTreeLine
        {
            get { if (_cellUnitSearch_verticalTreeLine == null) InitCellUnitSearch(); return _cellUnitSearch_verticalTreeLine; }
            set { _cellUnitSearch_verticalTreeLine = value; }
        }
        /// <summary>
        /// The three gauges are squares of 2 sharing second value 3.8, at first values 3.9, 7.4 and
        /// 10.6.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_speedGauge;
        public static RelativeLayout.LayoutParams cellUnitSearch_speedGauge
        {
            get { if (_cellUnitSearch_speedGauge == null) InitCellUnitSearch(); return _cellUnitSearch_speedGauge; }
            set { _cellUnitSearch_speedGauge = value; }
        }
        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryGauge;
        public static RelativeLayout.LayoutParams cellUnitSearch_batteryGauge
        {
            get { if (_cellUnitSearch_batteryGauge == null) InitCellUnitSearch(); return _cellUnitSearch_batteryGauge; }
            set { _cellUnitSearch_batteryGauge = value; }
        }
        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelGauge;
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelGauge
        {
            get { if (_cellUnitSearch_fuelGauge == null) InitCellUnitSearch(); return _cellUnitSearch_fuelGauge; }
            set { _cellUnitSearch_fuelGauge = value; }
        }

        /// <summary>
        /// Each small image starts a little before its text label: 2.85 vs 3.05, 6.17 vs 6.31 and
        /// 9.35 vs 9.51.
        /// </summary>
        private static RelativeLayout.LayoutParams _cellUnitSearch_speedImg;
        public static RelativeLayout.LayoutParams cellUnitSearch_speedImg
        {
            get { if (_cellUnitSearch_speedImg == null) InitCellUnitSearch(); return _cellUnitSearch_speedImg; }
            set { _cellUnitSearch_speedImg = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_fuelImg;
        public static RelativeLayout.LayoutParams cellUnitSearch_fuelImg
        {
            get { if (_cellUnitSearch_fuelImg == null) InitCellUnitSearch(); return _cellUnitSearch_fuelImg; }
            set { _cellUnitSearch_fuelImg = value; }
        }

        private static RelativeLayout.LayoutParams _cellUnitSearch_batteryImg;
        public static RelativeLayout.LayoutParams cellUnitSearch_batteryImg
        {
            get { if (_cellUnitSearch_batteryImg == null) InitCellUnitSearch(); return _cellUnitSearch_batteryImg; }
            set { _cellUnitSearch_batteryImg = value; }
        }

        /// <summary>
        /// The second half of this method is grouped per gauge: gauge, icon, text label and small
        /// image. Moving a gauge means editing all four lines of its group.
        /// </summary>
        public static void InitCellUnitSearch()
        {
            // 1 + 2.8 = 3.8, the same number given as second value to all three gauges.
            cellUnitSearch_Layout = LayoutGrid.getLayoutParams(1.4, 1, 12, 2.8);
            cellUnitSearch_LayoutButton = LayoutGrid.getLayoutParams(0, 0, 0, 0);
            // Background from 1.5 with fourth value 2.6.
            cellUnitSearch_barckground = LayoutGrid.getLayoutParams(1.5, 1, 10.5, 2.6);
            
            cellUnitSearch_colorPadding = LayoutGrid.getLayoutParams(2, 1, 0, 4);
            cellUnitSearch_paddingHalf = LayoutGrid.getLayoutParams(2.45, 1, 0, 4);

            cellUnitSearch_Icon = LayoutGrid.getLayoutParamsImage(3.5, 1.85, 1.5, 1);
            cellUnitSearch_Header = LayoutGrid.getLayoutParams(4.5, 1.5, 6, 0.34);
            cellUnitSearch_SubHeader = LayoutGrid.getLayoutParams(4.5, 1.97, 7, 0.7);
            cellUnitSearch_txtDriverName = LayoutGrid.getLayoutParams(4.5, 1.94, 7, 0.7);
            // Tree line numbers shared with cellGroup_horizontalTreeLine.
            cellUnitSearch_horizontalTreeLine = LayoutGrid.getLayoutParams(1.5, 1.85, 0.5, 0);


            // Speed units label first in the 0.8 step 9.3, 10.1, 10.9.
            cellUnitSearch_speedUnits = LayoutGrid.getLayoutParams(9.3, 1.2, 0.6, 0.2);
            cellUnitSearch_fuelLevelUnits = LayoutGrid.getLayoutParams(10.1, 1.2, 0.6, 0.2);
            cellUnitSearch_batteryLevelUnits = LayoutGrid.getLayoutParams(9, 2.4, 1, 0.4);
            cellUnitSearch_batteryIcon = LayoutGrid.getLayoutParamsSquare(8.6, 3.5, 0.4, eLayoutOptions.fitRightByRatio);
            // Takes 3.5, 2.45 with 2.5 and 0.4 through the center-named variant.
            cellUnitSearch_txtUnitStatus = LayoutGrid.getLayoutParamsByCenter(3.5, 2.45, 2.5, 0.4);
            cellUnitSearch_Disconnected_Text = LayoutGrid.getLayoutParams(10.9, 1.2, 0.6, 0.2);
            cellUnitSearch_unitStatusIcon = LayoutGrid.getLayoutParamsSquare(0, 0, 0, eLayoutOptions.fitLeftByRatio);
            
            cellUnitSearch_alertsIcon = LayoutGrid.getLayoutParamsSquare(12.8, 1, 0.5, eLayoutOptions.fitLeftByRatio);
            // The alerts label sits under the alerts icon, at the size of the other labels.
            cellUnitSearch_Alert_Text = LayoutGrid.getLayoutParams(12.8, 1.5, 0.6, 0.2);
            cellUnitSearch_verticalTreeLine = LayoutGrid.getLayoutParams(1.5, 1, 0.02, 0);

            cellUnitSearch_speedGauge = LayoutGrid.getLayoutParamsSquare(3.9, 3.8, 2, eLayoutOptions.fitLeftByRatio);
            // The last argument 132d / 162 is about 0.815. The d suffix makes the division run in
            // double; 132 / 162 in int arithmetic would give 0.
            cellUnitSearch_speedIcon = LayoutGrid.getLayoutParamsImage(3.9, 3.8, 0.35, 132d / 162);
            cellUnitSearch_txtUnitSpeed = LayoutGrid.getLayoutParams(3.05, 3.05, 2.4, 0.4);
            cellUnitSearch_speedImg = LayoutGrid.getLayoutParamsSquare(2.85, 3.2, 0.5, eLayoutOptions.fitLeftByRatio);

            // The fuel gauge group, at first value 7.4.
            cellUnitSearch_fuelGauge = LayoutGrid.getLayoutParamsSquare(7.4, 3.8, 2, eLayoutOptions.fitLeftByRatio);
            cellUnitSearch_fuelIcon = LayoutGrid.getLayoutParamsSquare(7.4, 3.8, 0.3, eLayoutOptions.fitRightByRatio);
            cellUnitSearch_txtUnitFuelLevel = LayoutGrid.getLayoutParams(6.31, 3.05, 2, 0.4);
            cellUnitSearch_fuelImg = LayoutGrid.getLayoutParamsSquare(6.17, 3.2, 0.5, eLayoutOptions.fitLeftByRatio);

            // The battery gauge group, at first value 10.6.
            cellUnitSearch_batteryGauge = LayoutGrid.getLayoutParamsSquare(10.6, 3.8, 2, eLayoutOptions.fitLeftByRatio);
            cellUnitSearch_batteryIcon = LayoutGrid.getLayoutParamsSquare(10.6, 3.8, 0.3, eLayoutOptions.fitRightByRatio);
            cellUnitSearch_txtUnitBatteryLevel = LayoutGrid.getLayoutParams(9.51, 3.05, 2, 0.4);
            cellUnitSearch_batteryImg = LayoutGrid.getLayoutParamsSquare(9.35, 3.2, 0.5, eLayoutOptions.fitLeftByRatio);
        }
        #endregion

        #region fragment Welcome analytics
        /// <summary>
        /// Welcome screen values. Unlike the row regions, they spread over second values from 2 to
        /// 9.8 (scoreResult at 9.4 + 0.4).
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_welcomeLabel;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_welcomeLabel
        {
            // A null field runs InitFrgWelcomeAnalytics, which rebuilds all thirteen values of
            // this region.
            get { if (_frgWelcomeAnalytics_welcomeLabel == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_welcomeLabel; }
            set { _frgWelcomeAnalytics_welcomeLabel = value; }
        }
        /// <summary>
        /// 2 + 0.5 = 2.5, so the unit name starts where the welcome label's span ends. Both share
        /// first value 2 and third value 10.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_unitName;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_unitName
        {
            get { if (_frgWelcomeAnalytics_unitName == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_unitName; }
            set { _frgWelcomeAnalytics_unitName = value; }
        }

        /// <summary>
        /// Spans second values 8 to 8 + 1 = 9.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_scoreAdjective;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_scoreAdjective
        {
            get { if (_frgWelcomeAnalytics_scoreAdjective == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_scoreAdjective; }
            set { _frgWelcomeAnalytics_scoreAdjective = value; }
        }

        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_scoreResult;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_scoreResult
        {
            get { if (_frgWelcomeAnalytics_scoreResult == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_scoreResult; }
            set { _frgWelcomeAnalytics_scoreResult = value; }
        }

        /// <summary>
        /// 8.975 + 0.05 / 2 = 9 = 8 + 1, so the divider's middle lies on the end of
        /// scoreAdjective's span. Keep that sum if either moves.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_divider;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_divider
        {
            get { if (_frgWelcomeAnalytics_divider == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_divider; }
            set { _frgWelcomeAnalytics_divider = value; }
        }

        /// <summary>
        /// Square of 7 at 7, 5.5. The phone image uses the same first two values, and the hands sit
        /// at 6.5 and 7.6 on either side of that 7.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_circleFrame;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_circleFrame
        {
            get { if (_frgWelcomeAnalytics_circleFrame == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_circleFrame; }
            set { _frgWelcomeAnalytics_circleFrame = value; }
        }

        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_leftHand;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_leftHand
        {
            get { if (_frgWelcomeAnalytics_leftHand == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_leftHand; }
            set { _frgWelcomeAnalytics_leftHand = value; }
        }

        /// <summary>
        /// 13.9 is 1.1 past its background's 12.8. Both share second value 5 and the numbers 4 and
        /// 1.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_rightNavigationArrow;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_rightNavigationArrow
        {
            get { if (_frgWelcomeAnalytics_rightNavigationArrow == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_rightNavigationArrow; }
            set { _frgWelcomeAnalytics_rightNavigationArrow = value; }
        }
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_rightNavigationArrowBackground;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_rightNavigationArrowBackground
        {
            get { if (_frgWelcomeAnalytics_rightNavigationArrowBackground == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_rightNavigationArrowBackground; }
            set { _frgWelcomeAnalytics_rightNavigationArrowBackground = value; }
        }

        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_rightHand;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_rightHand
        {
            get { if (_frgWelcomeAnalytics_rightHand == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_rightHand; }
            set { _frgWelcomeAnalytics_rightHand = value; }
        }

        /// <summary>
        /// Its image quotient 125d / 42 is about 2.98, far wider than the hands' 210d / 245 of
        /// about 0.857.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_clapLines;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_clapLines
        {
            get { if (_frgWelcomeAnalytics_clapLines == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_clapLines; }
            set { _frgWelcomeAnalytics_clapLines = value; }
        }
        /// <summary>
        /// Quotient 133d / 211, about 0.630.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_phone;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_phone
        {
            get { if (_frgWelcomeAnalytics_phone == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_phone; }
            set { _frgWelcomeAnalytics_phone = value; }
        }
        /// <summary>
        /// At 6, 5.9 with 1.5 and quotient 72d / 79, about 0.911.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgWelcomeAnalytics_pointingHand;
        public static RelativeLayout.LayoutParams frgWelcomeAnalytics_pointingHand
        {
            get { if (_frgWelcomeAnalytics_pointingHand == null) InitFrgWelcomeAnalytics(); return _frgWelcomeAnalytics_pointingHand; }
            set { _frgWelcomeAnalytics_pointingHand = value; }
        }
       
        /// <summary>
        /// Assigns through the setters, where InitFrgHome writes the backing fields. Since the
        /// setters only store, both routes leave the same state.
        /// </summary>
        public static void InitFrgWelcomeAnalytics()
        {
            frgWelcomeAnalytics_welcomeLabel = LayoutGrid.getLayoutParams(2, 2, 10, 0.5);
            frgWelcomeAnalytics_unitName = LayoutGrid.getLayoutParams(2, 2.5, 10, 0.5);
            // 2 + 1 = 3 would not matter here; what counts is 8 + 1 = 9, the point the divider is
            // centred on.
            frgWelcomeAnalytics_scoreAdjective = LayoutGrid.getLayoutParams(2, 8, 10, 1);
            frgWelcomeAnalytics_divider = LayoutGrid.getLayoutParams(2, 8.975, 10, 0.05);
            frgWelcomeAnalytics_scoreResult = LayoutGrid.getLayoutParams(2, 9.4, 10, 0.4);

            frgWelcomeAnalytics_circleFrame= LayoutGrid.getLayoutParamsSquare(7, 5.5, 7, eLayoutOptions.fitLeftByRatio);
            // Left and right hands use the same size 2 and quotient 210d / 245, at 6.5 and 7.6.
            frgWelcomeAnalytics_leftHand = LayoutGrid.getLayoutParamsImage(6.5, 5.5, 2, 210d/245);
            frgWelcomeAnalytics_rightNavigationArrow = LayoutGrid.getLayoutParams(13.9,5,4,1);
            frgWelcomeAnalytics_rightNavigationArrowBackground = LayoutGrid.getLayoutParams(12.8, 5, 4, 1);
            frgWelcomeAnalytics_rightHand= LayoutGrid.getLayoutParamsImage(7.6, 5.5, 2, 210d / 245);
            // Clap lines at second value 4.25, 1.25 less than the circle frame's 5.5.
            frgWelcomeAnalytics_clapLines= LayoutGrid.getLayoutParamsImage(7, 4.25, 2, 125d / 42);
            frgWelcomeAnalytics_phone= LayoutGrid.getLayoutParamsImage(7, 5.5, 2, 133d / 211);
            frgWelcomeAnalytics_pointingHand = LayoutGrid.getLayoutParamsImage(6, 5.9, 1.5, 72d/ 79);


        }
        #endregion

        #region fragment analytics
        /// <summary>
        /// Backing field assigned directly by InitFrgHome, bypassing the setter. Reads still go
        /// through the getter below.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_DrivingTimeText;
        public static RelativeLayout.LayoutParams frgHome_DrivingTimeText
        {
            // A null field runs InitFrgHome, which rebuilds all thirty-four values of this region.
            get { if (_frgHome_DrivingTimeText == null) InitFrgHome(); return _frgHome_DrivingTimeText; }
            set { _frgHome_DrivingTimeText = value; }
        }
        /// <summary>
        /// Square of 2.3 at 11.5, 2, built last in InitFrgHome.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_BtnSos;
        public static RelativeLayout.LayoutParams frgHome_BtnSos
        {
            get { if (_frgHome_BtnSos == null) InitFrgHome(); return _frgHome_BtnSos; }
            set { _frgHome_BtnSos = value; }
        }
        /// <summary>
        /// One of four tiles in a 2 by 2 grid. The first values are 2.25 and 7.25, the second
        /// values 6.25 and 8.5, and each tile is 4.5 by 2.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_distanceText;
        public static RelativeLayout.LayoutParams frgHome_distanceText
        {
            get { if (_frgHome_distanceText == null) InitFrgHome(); return _frgHome_distanceText; }
            set { _frgHome_distanceText = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_IdleTimeText;
        public static RelativeLayout.LayoutParams frgHome_IdleTimeText
        {
            get { if (_frgHome_IdleTimeText == null) InitFrgHome(); return _frgHome_IdleTimeText; }
            set { _frgHome_IdleTimeText = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_FuelText;
        public static RelativeLayout.LayoutParams frgHome_FuelText
        {
            get { if (_frgHome_FuelText == null) InitFrgHome(); return _frgHome_FuelText; }
            set { _frgHome_FuelText = value; }
        }

        /// <summary>
        /// Tile images sit 1.85 into their tiles: 2.25 + 1.85 = 4.1 and 7.25 + 1.85 = 9.1.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_DistanceImg;
        public static RelativeLayout.LayoutParams frgHome_DistanceImg
        {
            get { if (_frgHome_DistanceImg == null) InitFrgHome(); return _frgHome_DistanceImg; }
            set { _frgHome_DistanceImg = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_drivingImg;
        public static RelativeLayout.LayoutParams frgHome_drivingImg
        {
            get { if (_frgHome_drivingImg == null) InitFrgHome(); return _frgHome_drivingImg; }
            set { _frgHome_drivingImg = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_idleImg;
        public static RelativeLayout.LayoutParams frgHome_idleImg
        {
            get { if (_frgHome_idleImg == null) InitFrgHome(); return _frgHome_idleImg; }
            set { _frgHome_idleImg = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_fuelImg;
        public static RelativeLayout.LayoutParams frgHome_fuelImg
        {
            get { if (_frgHome_fuelImg == null) InitFrgHome(); return _frgHome_fuelImg; }
            set { _frgHome_fuelImg = value; }
        }


        /// <summary>
        /// Titles sit 0.5 into the left tiles (2.25 to 2.75) but 0.4 into the right ones (7.25 to
        /// 7.65).
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_DistanceTitle;
        public static RelativeLayout.LayoutParams frgHome_DistanceTitle
        {
            get { if (_frgHome_DistanceTitle == null) InitFrgHome(); return _frgHome_DistanceTitle; }
            set { _frgHome_DistanceTitle = value; }
        }


        private static RelativeLayout.LayoutParams _frgHome_DrivingTitle;
        public static RelativeLayout.LayoutParams frgHome_DrivingTitle
        {
            get { if (_frgHome_DrivingTitle == null) InitFrgHome(); return _frgHome_DrivingTitle; }
            set { _frgHome_DrivingTitle = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_IdleTitle;
        public static RelativeLayout.LayoutParams frgHome_IdleTitle
        {
            get { if (_frgHome_IdleTitle == null) InitFrgHome(); return _frgHome_IdleTitle; }
            set { _frgHome_IdleTitle = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_FuelTitle;
        public static RelativeLayout.LayoutParams frgHome_FuelTitle
        {
            get { if (_frgHome_FuelTitle == null) InitFrgHome(); return _frgHome_FuelTitle; }
            set { _frgHome_FuelTitle = value; }
        }

        /// <summary>
        /// 4.5 + 5 / 2 = 7, the same number as the driving gauge's first value.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_TimePeriod;
        public static RelativeLayout.LayoutParams frgHome_TimePeriod
        {
            get { if (_frgHome_TimePeriod == null) InitFrgHome(); return _frgHome_TimePeriod; }
            set { _frgHome_TimePeriod = value; }
        }

        /// <summary>
        /// Fuel value at 8.14, 9.6; the other values use 7.32 or 9.63.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_FuelValue;
        public static RelativeLayout.LayoutParams frgHome_FuelValue
        {
            get { if (_frgHome_FuelValue == null) InitFrgHome(); return _frgHome_FuelValue; }
            set { _frgHome_FuelValue = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DrivingValue;
        public static RelativeLayout.LayoutParams frgHome_DrivingValue
        {
            get { if (_frgHome_DrivingValue == null) InitFrgHome(); return _frgHome_DrivingValue; }
            set { _frgHome_DrivingValue = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DistanceValue;
        public static RelativeLayout.LayoutParams frgHome_DistanceValue
        {
            get { if (_frgHome_DistanceValue == null) InitFrgHome(); return _frgHome_DistanceValue; }
            set { _frgHome_DistanceValue = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_IdleValue;
        public static RelativeLayout.LayoutParams frgHome_IdleValue
        {
            get { if (_frgHome_IdleValue == null) InitFrgHome(); return _frgHome_IdleValue; }
            set { _frgHome_IdleValue = value; }
        }

        /// <summary>
        /// Unit labels sit about 0.4 past their values' second values (7.32 to 7.75, 9.6 to 10).
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_fuelUnits;
        public static RelativeLayout.LayoutParams frgHome_fuelUnits
        {
            get { if (_frgHome_fuelUnits == null) InitFrgHome(); return _frgHome_fuelUnits; }
            set { _frgHome_fuelUnits = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_distanceUnits;
        public static RelativeLayout.LayoutParams frgHome_distanceUnits
        {
            get { if (_frgHome_distanceUnits == null) InitFrgHome(); return _frgHome_distanceUnits; }
            set { _frgHome_distanceUnits = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_drivingUnits;
        public static RelativeLayout.LayoutParams frgHome_drivingUnits
        {
            get { if (_frgHome_drivingUnits == null) InitFrgHome(); return _frgHome_drivingUnits; }
            set { _frgHome_drivingUnits = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_idleUnits;
        public static RelativeLayout.LayoutParams frgHome_idleUnits
        {
            get { if (_frgHome_idleUnits == null) InitFrgHome(); return _frgHome_idleUnits; }
            set { _frgHome_idleUnits = value; }
        }

        #region new design settings
        /// <summary>
        /// Titles start 1.25 before a point close to their gauge. For example, 8.75 + 2.5 / 2 = 10,
        /// the productivity gauge's first value, while the discipline title gives 2.7 + 1.25 = 3.95
        /// against its gauge's 4.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_ProductivityGaugeTitle;
        public static RelativeLayout.LayoutParams frgHome_ProductivityGaugeTitle
        {
            get { if (_frgHome_ProductivityGaugeTitle == null) InitFrgHome(); return _frgHome_ProductivityGaugeTitle; }
            set { _frgHome_ProductivityGaugeTitle = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DrivingGaugeTitle;
        public static RelativeLayout.LayoutParams frgHome_DrivingGaugeTitle
        {
            get { if (_frgHome_DrivingGaugeTitle == null) InitFrgHome(); return _frgHome_DrivingGaugeTitle; }
            set { _frgHome_DrivingGaugeTitle = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DisciplineGaugeTitle;
        public static RelativeLayout.LayoutParams frgHome_DisciplineGaugeTitle
        {
            get { if (_frgHome_DisciplineGaugeTitle == null) InitFrgHome(); return _frgHome_DisciplineGaugeTitle; }
            set { _frgHome_DisciplineGaugeTitle = value; }
        }

        /// <summary>
        /// The three gauges are squares of 4.1 at first values 4, 7 and 10, three apart. The middle
        /// driving gauge uses second value 3.2, while the outer two use 4.5.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_DisciplineGauge;
        public static RelativeLayout.LayoutParams frgHome_DisciplineGauge
        {
            get { if (_frgHome_DisciplineGauge == null) InitFrgHome(); return _frgHome_DisciplineGauge; }
            set { _frgHome_DisciplineGauge = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DrivingGauge;
        public static RelativeLayout.LayoutParams frgHome_DrivingGauge
        {
            get { if (_frgHome_DrivingGauge == null) InitFrgHome(); return _frgHome_DrivingGauge; }
            set { _frgHome_DrivingGauge = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_ProductivityGauge;
        public static RelativeLayout.LayoutParams frgHome_ProductivityGauge
        {
            get { if (_frgHome_ProductivityGauge == null) InitFrgHome(); return _frgHome_ProductivityGauge; }
            set { _frgHome_ProductivityGauge = value; }
        }

        /// <summary>
        /// Each value square sits 0.2 below its gauge's second value (4.5 to 4.3, 3.2 to 3). Each
        /// image sits 0.4 above it (4.9, 3.6), and each title 0.6 above it (5.1, 3.8).
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_ProductivityGaugeValue;
        public static RelativeLayout.LayoutParams frgHome_ProductivityGaugeValue
        {
            get { if (_frgHome_ProductivityGaugeValue == null) InitFrgHome(); return _frgHome_ProductivityGaugeValue; }
            set { _frgHome_ProductivityGaugeValue = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DisciplineGaugeValue;
        public static RelativeLayout.LayoutParams frgHome_DisciplineGaugeValue
        {
            get { if (_frgHome_DisciplineGaugeValue == null) InitFrgHome(); return _frgHome_DisciplineGaugeValue; }
            set { _frgHome_DisciplineGaugeValue = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DrivingGaugeValue;
        public static RelativeLayout.LayoutParams frgHome_DrivingGaugeValue
        {
            get { if (_frgHome_DrivingGaugeValue == null) InitFrgHome(); return _frgHome_DrivingGaugeValue; }
            set { _frgHome_DrivingGaugeValue = value; }
        }

        /// <summary>
        /// Square of 0.7 at 7, 3.6, the driving gauge's 3.2 + 0.4.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgHome_DrivingGaugeImg;
        public static RelativeLayout.LayoutParams frgHome_DrivingGaugeImg
        {
            get { if (_frgHome_DrivingGaugeImg == null) InitFrgHome(); return _frgHome_DrivingGaugeImg; }
            set { _frgHome_DrivingGaugeImg = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_DisciplineGaugeImg;
        public static RelativeLayout.LayoutParams frgHome_DisciplineGaugeImg
        {
            get { if (_frgHome_DisciplineGaugeImg == null) InitFrgHome(); return _frgHome_DisciplineGaugeImg; }
            set { _frgHome_DisciplineGaugeImg = value; }
        }

        private static RelativeLayout.LayoutParams _frgHome_ProductivityGaugeImg;
        public static RelativeLayout.LayoutParams frgHome_ProductivityGaugeImg
        {
            get { if (_frgHome_ProductivityGaugeImg == null) InitFrgHome(); return _frgHome_ProductivityGaugeImg; }
            set { _frgHome_ProductivityGaugeImg = value; }
        }


        #endregion

        /// <summary>
        /// Writes the backing fields without the setters. Since every setter only stores, this
        /// matches assigning the properties, and no getter runs during the method.
        /// </summary>
        public static void InitFrgHome()
        {
            // 2.25 + 4.5 = 6.75 leaves 0.5 before 7.25, and 6.25 + 2 = 8.25 leaves 0.25 before
            // 8.5.
            _frgHome_distanceText = LayoutGrid.getLayoutParams(2.25, 6.25, 4.5, 2);
            _frgHome_DrivingTimeText = LayoutGrid.getLayoutParams(7.25, 6.25, 4.5, 2);
            _frgHome_IdleTimeText = LayoutGrid.getLayoutParams(2.25, 8.5, 4.5, 2);
            _frgHome_FuelText = LayoutGrid.getLayoutParams(7.25, 8.5, 4.5, 2);

            // Images are 0.8 by 0.4, at second values 6.5 and 8.7.
            _frgHome_DistanceImg = LayoutGrid.getLayoutParams(4.1, 6.5, 0.8, 0.4);
            _frgHome_drivingImg = LayoutGrid.getLayoutParams(9.1, 6.5, 0.8, 0.4);
            _frgHome_idleImg = LayoutGrid.getLayoutParams(4.1, 8.7, 0.8, 0.4);
            _frgHome_fuelImg = LayoutGrid.getLayoutParams(9.1, 8.7, 0.8, 0.4);

            _frgHome_DistanceTitle = LayoutGrid.getLayoutParams(2.75, 6.93, 3.5, 0.5);
            _frgHome_DrivingTitle = LayoutGrid.getLayoutParams(7.65, 6.93, 3.5, 0.5);
            _frgHome_IdleTitle = LayoutGrid.getLayoutParams(2.75, 9.2, 3.5, 0.5);
            _frgHome_FuelTitle = LayoutGrid.getLayoutParams(7.65, 9.2, 3.5, 0.5);

            _frgHome_TimePeriod = LayoutGrid.getLayoutParams(4.5, 1.2, 5, 0.5);


            // The idle and fuel values use third value 2.5, where distance and driving use 2.7.
            _frgHome_DistanceValue = LayoutGrid.getLayoutParams(3.1, 7.32, 2.7, 0.6);
            _frgHome_DrivingValue = LayoutGrid.getLayoutParams(8.07, 7.32, 2.7, 0.6);
            _frgHome_IdleValue = LayoutGrid.getLayoutParams(3.19, 9.63, 2.5, 0.6);
            _frgHome_FuelValue = LayoutGrid.getLayoutParams(8.14, 9.6, 2.5, 0.6);
            _frgHome_fuelUnits = LayoutGrid.getLayoutParams(8.2, 10, 2.5, 0.6);
            _frgHome_distanceUnits = LayoutGrid.getLayoutParams(3.18, 7.75, 2.7, 0.6);
            _frgHome_drivingUnits = LayoutGrid.getLayoutParams(8.2, 7.75, 2.7, 0.6);
            _frgHome_idleUnits = LayoutGrid.getLayoutParams(3.18, 10, 2.7, 0.6);

            // The outer gauges share second value 4.5; the driving gauge below is raised to 3.2.
            _frgHome_DisciplineGauge = LayoutGrid.getLayoutParamsSquare(4, 4.5, 4.1, eLayoutOptions.fitLeftByRatio);
            _frgHome_ProductivityGauge = LayoutGrid.getLayoutParamsSquare(10, 4.5, 4.1, eLayoutOptions.fitLeftByRatio);
            _frgHome_DrivingGauge = LayoutGrid.getLayoutParamsSquare(7, 3.2, 4.1, eLayoutOptions.fitLeftByRatio);
            _frgHome_ProductivityGaugeValue = LayoutGrid.getLayoutParamsSquare(10, 4.3, 1, eLayoutOptions.fitLeftByRatio);
            _frgHome_DisciplineGaugeValue = LayoutGrid.getLayoutParamsSquare(4, 4.3, 1, eLayoutOptions.fitLeftByRatio);
            _frgHome_DrivingGaugeValue = LayoutGrid.getLayoutParamsSquare(7, 3, 1, eLayoutOptions.fitLeftByRatio);
            _frgHome_ProductivityGaugeImg= LayoutGrid.getLayoutParamsSquare(10, 4.9, 0.7, eLayoutOptions.fitLeftByRatio);
            _frgHome_DisciplineGaugeImg= LayoutGrid.getLayoutParamsSquare(4, 4.9, 0.7, eLayoutOptions.fitLeftByRatio);
            _frgHome_DrivingGaugeImg= LayoutGrid.getLayoutParamsSquare(7, 3.6, 0.7, eLayoutOptions.fitLeftByRatio);
            // Title second values are gauge + 0.6: 4.5 + 0.6 = 5.1 and 3.2 + 0.6 = 3.8.
            _frgHome_ProductivityGaugeTitle = LayoutGrid.getLayoutParams(8.75, 5.1, 2.5, 0.46);
            _frgHome_DisciplineGaugeTitle = LayoutGrid.getLayoutParams(2.7, 5.1, 2.5, 0.46);
            _frgHome_DrivingGaugeTitle = LayoutGrid.getLayoutParams(5.7, 3.8, 2.5, 0.46);
            _frgHome_BtnSos = LayoutGrid.getLayoutParamsSquare(11.5, 2, 2.3, eLayoutOptions.fitLeftByRatio);

        }
        #endregion

        #region Immobilize
        /// <summary>
        /// Immobilize screen values, rebuilt together by InitFrgImmobilize when any field here is
        /// read while null.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgImmobilize_unitIcon;
        public static RelativeLayout.LayoutParams frgImmobilize_unitIcon
        {
            get { if (_frgImmobilize_unitIcon == null) InitFrgImmobilize(); return _frgImmobilize_unitIcon; }
            set { _frgImmobilize_unitIcon = value; }
        }

        private static RelativeLayout.LayoutParams _frgImmobilize_unitName;
        public static RelativeLayout.LayoutParams frgImmobilize_unitName
        {
            get { if (_frgImmobilize_unitName == null) InitFrgImmobilize(); return _frgImmobilize_unitName; }
            set { _frgImmobilize_unitName = value; }
        }

        /// <summary>
        /// Square of 7 at 7, 6.5, sharing first value 7 with the unit icon.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgImmobilize_mobilizedStatusIcon;
        public static RelativeLayout.LayoutParams frgImmobilize_mobilizedStatusIcon
        {
            get { if (_frgImmobilize_mobilizedStatusIcon == null) InitFrgImmobilize(); return _frgImmobilize_mobilizedStatusIcon; }
            set { _frgImmobilize_mobilizedStatusIcon = value; }
        }

        /// <summary>
        /// The two buttons share second value 9.25 and the numbers 4.8 and 1.
        /// </summary>
        private static RelativeLayout.LayoutParams _frgImmobilize_btnImmobilized;
        public static RelativeLayout.LayoutParams frgImmobilize_btnImmobilized
        {
            get { if (_frgImmobilize_btnImmobilized == null) InitFrgImmobilize(); return _frgImmobilize_btnImmobilized; }
            set { _frgImmobilize_btnImmobilized = value; }
        }

        private static RelativeLayout.LayoutParams _frgImmobilize_btnMobilized;
        public static RelativeLayout.LayoutParams frgImmobilize_btnMobilized
        {
            get { if (_frgImmobilize_btnMobilized == null) InitFrgImmobilize(); return _frgImmobilize_btnMobilized; }
            set { _frgImmobilize_btnMobilized = value; }
        }
        /// <summary>
        /// All five values are assigned through the setters, so a read while any of them is null
        /// rebuilds all five.
        /// </summary>
        public static void InitFrgImmobilize()
        {
            frgImmobilize_unitIcon = LayoutGrid.getLayoutParamsSquare(7, 2.3, 1.5, eLayoutOptions.fitLeftByRatio);
            // 2 + 10 / 2 = 7, so the name's span is centred on the icon's first value 7.
            frgImmobilize_unitName = LayoutGrid.getLayoutParams(2, 2.7, 10, 2);
            frgImmobilize_mobilizedStatusIcon = LayoutGrid.getLayoutParamsSquare(7, 6.5, 7, eLayoutOptions.fitLeftByRatio);
            // 2 + 4.8 = 6.8 and 7.2 + 4.8 = 12, so the two buttons cover the same 2 to 12 span as
            // the unit name, with a 0.4 gap between them.
            frgImmobilize_btnImmobilized = LayoutGrid.getLayoutParams(2, 9.25, 4.8, 1);
            frgImmobilize_btnMobilized = LayoutGrid.getLayoutParams(7.2, 9.25, 4.8, 1);
        }
        #endregion

        #region Fragment Welcome Studio

        /// <summary>
        /// A null field runs InitGeneral, which rebuilds both sandwatch values.
        /// </summary>
        private static RelativeLayout.LayoutParams _sandwatchRegular;
        public static RelativeLayout.LayoutParams sandwatchRegular
        {
            get { if (_sandwatchRegular == null) InitGeneral(); return _sandwatchRegular; }
            set { _sandwatchRegular = value; }
        }
        /// <summary>
        /// Same place as sandwatchRegular; only the image quotient differs.
        /// </summary>
        private static RelativeLayout.LayoutParams _sandwatchNoConnection;
        public static RelativeLayout.LayoutParams sandwatchNoConnection
        {
            get { if (_sandwatchNoConnection == null) InitGeneral(); return _sandwatchNoConnection; }
            set { _sandwatchNoConnection = value; }
        }
        
        /// <summary>
        /// Writes both backing fields directly, without the setters.
        /// </summary>
        public static void InitGeneral()
        {
            // Both images use 11.6, 1.5 and size 0.3. Their quotients are 5d / 9 (about 0.556) and
            // 164d / 168 (about 0.976); the d suffix keeps these divisions from giving 0 in int
            // arithmetic.
            _sandwatchRegular = LayoutGrid.getLayoutParamsImage(11.6, 1.5, 0.3, 5d / 9);
            _sandwatchNoConnection = LayoutGrid.getLayoutParamsImage(11.6, 1.5, 0.3, 164d / 168);
        }
        #endregion
    }

}
