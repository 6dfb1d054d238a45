/*
 * Generic RecyclerView adapter over a list of _cellSearch items, each of which creates and binds
 * its own holder; a null list counts as empty.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using x_commonOTOTOiOS;

namespace draleBex
{
    public class searchAdapter : RecyclerView.Adapter
    {
        #region Members

        List<_cellSearch> _dataSet;
        public List<_cellSearch> DataSet { get { return _dataSet; } }
        public override int ItemCount => _dataSet?.Count ?? 0;
        #endregion

        #region Public Methods

        public searchAdapter(List<_cellSearch> dataSet) : base()
        {
            _dataSet = dataSet;
        }

        #endregion

        #region Override Methods

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            _dataSet[position].BindDataForHolder(holder);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return _dataSet[viewType].GetHolder(parent);
        }

        #endregion

        #region Inherited Methods

        /// <summary>
        /// Each position is its own view type, so OnCreateViewHolder can use viewType as a list
        /// index to ask that row's item for a holder. Holders are therefore reused only for the
        /// same position.
        /// </summary>
        public override int GetItemViewType(int position)
        {

            return position;
        }
        #endregion
    }
}
