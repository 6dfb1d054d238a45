using System;
using Android.Views;
using Android.Support.V7.Widget;
using x_Android;

namespace x_AndroidViews
{
    /// <summary>
    /// One row of a CellAdapter list: it builds its own holder and binds its data into it.
    /// </summary>
    public abstract class AbstractCellData : IDisposable
    {
        /// <summary>
        /// Recorded by the row when it is bound, so that a tapped view can be traced back to its
        /// row; it stays null for a row that does not record it.
        /// </summary>
        public View ItemView { get; set; }

        public abstract void BindDataForHolder(RecyclerView.ViewHolder holder);

        public abstract AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick);

        public abstract void Dispose();
    }
}
