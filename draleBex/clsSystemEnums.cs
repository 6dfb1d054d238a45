/*
 * Declares the enumerations the app uses for graph toggles, live-data fetch results, connectivity,
 * view-pager fragments, main pages, welcome scores and expand or collapse actions.
 */
namespace draleBex
{
    public enum eToggleGraphs
    {
        spent30 = 0,
        spent7 = 1,
        saved30 = 2,
        saved7 = 3
    }

    /// <summary>
    /// A static class that only holds nested enums, so they are named through it, as in
    /// clsEnums.eGetLiveResult.
    /// </summary>
    public static class clsEnums
    {
        /// <summary>
        /// Has no explicit values: members are numbered 0 to 3 in declaration order, so reordering
        /// them changes their numbers.
        /// </summary>
        public enum eGetLiveResult
        {
            noUpdate,
            fullUpdate,
            partialUpdate,
            dataNotActive
        }

        public enum eConnectivityType
        {
            wifi = 0,
            mobile = 1,
            none = 2
        }

        public enum eCurrentFragmentInViewPager
        {
            notInViewMainFrame = 0,
            analytics = 1,
            live = 2,
            comingSoon1 = 3,
            comingSoon2 = 4
        }

        public enum eCurrentMainPage
        {
            Analytics = 0,
            Live = 1,
            Immobilizer = 2,
            Events = 3
        }
    }

    public enum eWelcomeScore
    {
        unknown = 0,
        awesome = 1,
        veryGood = 2,
        needImprovement = 3,
        reallyPoor = 4
    }

    public enum eCellViewAllAction
    {
        gaugesExpand = 0,
        gaugesCollapse = 1,
        unitDetailsExpand= 2,
        unitDetailsCollapse = 3,
        alertsExpand = 4,
        alertsCollapse = 5
    }
}
