/*
 * Event payload that turns a boolean into viewMainFrame.eTimeSpan: true selects thirty, false
 * selects seven.
 */
using System;

namespace draleBex
{
    public class viewMainFrameTimeSpanChange : EventArgs
    {
        #region ctor, members
        public viewMainFrameTimeSpanChange(bool isThirtyDays)
        {
            TimeSpan = isThirtyDays ? viewMainFrame.eTimeSpan.thirty : viewMainFrame.eTimeSpan.seven;
        }

        public viewMainFrame.eTimeSpan TimeSpan { get; set; }
        #endregion
    }
}
