using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using x_Android;
using x_AndroidViews;
using x_commonOTOTOiOS;
using draleBex.Data;

namespace draleBex
{
    /// <summary>
    /// Adapts a list of cell data objects to a RecyclerView. Each data object builds its own
    /// holder, and clicks on item views are mapped back to a list index and raised through
    /// OnCell_Click. refresh swaps the whole list and redraws it.
    /// </summary>
    public class liveCellAdapter : CellAdapter
    {
        private Android.Support.V4.App.Fragment _parentFragment;

        private Android.Views.View.IOnClickListener click_listener { get; set; }

        /// <summary>
        /// Raised with the clicked item view and its index in the current list.
        /// </summary>
        public event EventHandler<LiveCellAdapterEventsArgs> OnCell_Click;

        public liveCellAdapter(
            List<AbstractCellData> dataSet, GridManager gridManager, bool sort, Android.Support.V4.App.Fragment parentFragment) : base (dataSet, gridManager, sort)
        {
            _parentFragment = parentFragment;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellMap, parent, false);

            // viewType is used as an index into _dataSet, so the holder is built by the data
            // object at that index; null goes in as its click action.
            AbstractCellHolder holder = _dataSet[viewType].GetHolder(parent, _gridManager, null);

            holder.ItemView.SetOnClickListener(click_listener);

            // Clicks reach OnCell_Click through this event handler, not through the holders'
            // listeners.
            holder.ItemView.Click += ItemView_Click;

            return holder;
        }

        /// <summary>
        /// Matches the sender by reference against the ItemView each data object recorded on bind.
        /// It stops at the first match and raises nothing if no data object matches.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            foreach (AbstractCellData cellData in _dataSet)
            {
                if (cellData.ItemView == sender)
                {
                    // IndexOf walks the list again; with duplicate entries it returns the first
                    // position.
                    var index = _dataSet.IndexOf(cellData);
                    OnCell_Click?.Invoke(this, new LiveCellAdapterEventsArgs(
                        cellData.ItemView, index));
                    return;
                }
            }
        }

        public void refresh(List<AbstractCellData> dataSet)
        {
            // Replaces the list reference, not its contents, and NotifyDataSetChanged rebinds
            // every visible row.
            _dataSet = dataSet;

            NotifyDataSetChanged();
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            base.OnDetachedFromRecyclerView(recyclerView);
        }
    }
}
