/*
 * Builds and binds the search result rows. It picks a fleet, group or unit holder by each entry's
 * CellType and funnels every holder's Clicked event into one static ViewHolderSelected event. Row
 * count and content are read live from pelrivanTreeManager.DynamicList on each call, so changes to
 * that list reach the screen only through the adapter's notify calls.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_commonOTOTOiOS;
using ControlManager = x_Android.ControlsManager;
using Android.Support.V4.View;
using Android.Animation;
using Android.Runtime;

namespace draleBex
{
    /// <summary>
    /// Adapter for the search results, reading rows from the shared pelrivanTreeManager.DynamicList, not
    /// from its own copy.
    /// </summary>
    public class viewSeachAdapter : RecyclerView.Adapter
    {
        public override int ItemCount => pelrivanTreeManager.DynamicList.Count;

        /// <summary>
        /// The view type is the enum member's hash code. OnCreateViewHolder and OnBindViewHolder
        /// switch on (int) casts of the same members, so a type only finds its case when the hash
        /// code equals the cast value, as it does for an int-based enum. Any other cell type is
        /// treated as fleet.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            switch (pelrivanTreeManager.DynamicList[position].CellType)
            {
                case eCellSearchType.fleet:
                    return eCellSearchType.fleet.GetHashCode();
                case eCellSearchType.group:
                    return eCellSearchType.group.GetHashCode();
                case eCellSearchType.unit:
                    return eCellSearchType.unit.GetHashCode();
                default:
                    return eCellSearchType.fleet.GetHashCode();
            }
        }

        /// <summary>
        /// Inflates the layout for the type and subscribes this adapter to the new holder's
        /// Clicked. Each holder instance passes through here once and is then recycled, so it is
        /// subscribed once.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder viewHolder = null;
            switch (viewType)
            {
                case (int)eCellSearchType.fleet:
                    View fleetView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.searchFleetCell_Layout, parent, false);
                    viewHolder = new cellSearchFleetHolder(fleetView);
                    (viewHolder as cellSearchFleetHolder).Clicked += CellHolder_Clicked;
                    break;
                case (int)eCellSearchType.group:
                    View groupView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.searchGroupCell_Layout, parent, false);
                    viewHolder = new cellSearchGroupHolder(groupView);
                    (viewHolder as cellSearchGroupHolder).Clicked += CellHolder_Clicked;
                    break;
                case (int)eCellSearchType.unit:
                    View unitView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.searchUnitCell_Layout, parent, false);
                    viewHolder = new cellSearchUnitHolder(unitView);
                    (viewHolder as cellSearchUnitHolder).Clicked += CellHolder_Clicked;
                    break;
            }

            return viewHolder;
        }

        /// <summary>
        /// Branches on the holder's own view type and re-checks the entry's CellType before
        /// binding. If DynamicList changed since the holder was chosen and the types now differ,
        /// the holder keeps its old content rather than receiving the wrong node type.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case (int)eCellSearchType.fleet:
                    var fleetHolder = holder as cellSearchFleetHolder;
                    if (pelrivanTreeManager.DynamicList[position].CellType == eCellSearchType.fleet)
                        fleetHolder.SetData(pelrivanTreeManager.DynamicList[position] as collapsableNode);
                    break;
                case (int)eCellSearchType.group:
                    var groupHolder = holder as cellSearchGroupHolder;
                    if (pelrivanTreeManager.DynamicList[position].CellType == eCellSearchType.group)
                        groupHolder.SetData(pelrivanTreeManager.DynamicList[position] as collapsableNode);
                    break;
                case (int)eCellSearchType.unit:
                    var unitHolder = holder as cellSearchUnitHolder;
                    if (pelrivanTreeManager.DynamicList[position].CellType == eCellSearchType.unit)
                        unitHolder.SetData(pelrivanTreeManager.DynamicList[position] as treeUnit);
                    break;
            }
        }

        #region ViewHolder.Clicked
        /// <summary>
        /// Static, so one subscriber list is shared by every adapter instance and outlives them;
        /// subscribers must remove themselves.
        /// </summary>
        static event EventHandler<viewSearchAdpterEventArgs> _viewHolderSelected;
        public static event EventHandler<viewSearchAdpterEventArgs> ViewHolderSelected
        {
            add
            {
                // Skips a handler already in the list (same target and method), so subscribing the
                // same handler again still gives one call per tap.
                if (_viewHolderSelected is null || !_viewHolderSelected.GetInvocationList().Contains(value))
                {
                    _viewHolderSelected += value;

                }
            }
            remove
            {
                _viewHolderSelected -= value;
            }
        }

        /// <summary>
        /// Forwards any holder's tap to the static event, passing the sender and args on unchanged.
        /// </summary>
        private void CellHolder_Clicked(object sender, viewSearchAdpterEventArgs e)
        {
            _viewHolderSelected(sender, e);
        } 
        #endregion
    }
}
