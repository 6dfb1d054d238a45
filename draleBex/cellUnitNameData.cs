/*
 * Data object for the unit name cell. It holds no state, builds a cellUnitNameHolder from the
 * cellUnitName layout, and on bind tells the holder to reload from the shared live unit.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using draleBex.Data;
using x_Android;

namespace draleBex
{
    public class cellUnitNameData : x_AndroidViews.AbstractCellData
    {


        public cellUnitNameData()
        {
        }

        public override void BindDataForHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder)
        {
            // Stores the bound view before the type check; liveCellAdapter matches clicks against
            // it.
            ItemView = holder.ItemView;

            if (!(holder is cellUnitNameHolder unitNameHolder))
            {
                return;
            }

            unitNameHolder.SetData();
        }

        public override x_AndroidViews.AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(
                    Resource.Layout.cellUnitName, parent, false);

            // The holder receives null as its listener, not the OnClick passed in here.
            return new cellUnitNameHolder(
                    itemView, null, gridLayout);
        }

        public override void Dispose()
        {

        }
    }
}
