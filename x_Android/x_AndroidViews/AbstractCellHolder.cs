using System;
using Android.Views;
using Android.Support.V7.Widget;
using x_Android;

namespace x_AndroidViews
{
    /// <summary>
    /// Holder of one row; the row places its views on the grid with its own ControlsManager.
    /// </summary>
    public abstract class AbstractCellHolder : RecyclerView.ViewHolder
    {
        public virtual ControlsManager _controlManager { get; set; }

        /// <summary>
        /// A listener, when given, is called with the row's position each time the row is tapped.
        /// </summary>
        public AbstractCellHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView)
        {
            if (listener != null)
            {
                itemView.Click += (sender, e) => listener(AdapterPosition);
            }
        }
    }
}
