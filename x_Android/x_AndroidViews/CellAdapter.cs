using System.Collections.Generic;
using Android.Views;
using Android.Support.V7.Widget;
using x_Android;

namespace x_AndroidViews
{
    /// <summary>
    /// Adapter in which each row's data creates and binds its own holder.
    /// </summary>
    public class CellAdapter : RecyclerView.Adapter
    {
        protected List<AbstractCellData> _dataSet;
        protected GridManager _gridManager;

        public override int ItemCount => _dataSet.Count;

        public CellAdapter(List<AbstractCellData> dataSet, GridManager gridManager) : this(dataSet, gridManager, false)
        {
        }

        /// <summary>
        /// Rows are shown in the list's own order; every caller passes false for sort.
        /// </summary>
        public CellAdapter(List<AbstractCellData> dataSet, GridManager gridManager, bool sort)
        {
            _dataSet = dataSet;
            _gridManager = gridManager;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            _dataSet[position].BindDataForHolder(holder);
        }

        /// <summary>
        /// viewType is the position (see GetItemViewType), so the row at that position builds the
        /// holder.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return _dataSet[viewType].GetHolder(parent, _gridManager, null);
        }

        /// <summary>
        /// Every position gets its own view type, so holders are never shared between rows.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
    }
}
