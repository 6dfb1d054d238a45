/*
 * Adds a live gauges row whose data object holds no state. GetHolder inflates cellLiveGauges and
 * passes the click callback on, and each bind calls SetData on the cellLiveGaugesHolder.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using x_Android;
using x_AndroidViews;

namespace draleBex
{
    public class cellLiveGauges : AbstractCellData
    {
        public cellLiveGauges()
        {

        }

        public override void BindDataForHolder(RecyclerView.ViewHolder holder)
        {
            var holderObj = holder as cellLiveGaugesHolder;

            if (holderObj == null)
            {
                return;
            }
            holderObj.SetData();
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cellLiveGauges, parent, false);

            return new cellLiveGaugesHolder(row, OnClick, gridLayout);
        }

        /// <summary>
        /// This object owns nothing, so there is nothing to release.
        /// </summary>
        public override void Dispose()
        {

        }
    }
}
