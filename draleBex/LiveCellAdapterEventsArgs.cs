using Android.Views;
using System;

namespace draleBex
{
    /// <summary>
    /// event argument object for the live screen adapter view.
    /// this will provide the row position and row item (view) when pressed.
    /// </summary>
    public class LiveCellAdapterEventsArgs : EventArgs
    {
        /// <summary>
        /// The row view that was pressed.
        /// </summary>
        public View ItemView { get; set; }
        /// <summary>
        /// Position of the row in the adapter's data set.
        /// </summary>
        public int DataSetIndex { get; set; }
        public LiveCellAdapterEventsArgs(View itemView, int dataSetIndex)
        {
            ItemView = itemView;
            DataSetIndex = dataSetIndex;
        }
    }
}
