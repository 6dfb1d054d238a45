using Android.Support.V7.Widget;
using System;
using x_commonOTOTOiOS;

namespace draleBex
{
    /// <summary>
    /// event args that search adapter cell holder view passed through his actions when pressed.
    /// </summary>
    public class viewSearchAdpterEventArgs : EventArgs
    {
        #region ctors
        /// <summary>
        /// Created by a search cell's view holder when the cell is pressed. It passes on the node
        /// id, the cell kind and the holder itself, so the handler can act on the cell.
        /// </summary>
        public viewSearchAdpterEventArgs(string treeNodeId, eCellSearchType cellType,
                                         RecyclerView.ViewHolder viewHolder)
        {
            TreeNodeId = treeNodeId;
            CellType = cellType;
            ViewHolder = viewHolder;
        }
        #endregion

        #region members
        public string TreeNodeId { get; set; }
        public eCellSearchType CellType { get; set; }
        public RecyclerView.ViewHolder ViewHolder { get; set; }
        #endregion
    }
}
