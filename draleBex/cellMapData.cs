/*
 * Holds one trip for a map cell. It builds the cell's holder from the cellMap layout, passing the
 * trip to the holder constructor, and on bind asks a cellMapHolder to refresh.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using x_Android;
using Android.Graphics.Drawables;
using x_AndroidViews;
using x_commonOTOTOiOS;
using draleBex.Data;

namespace draleBex
{
    public class cellMapData : AbstractCellData
    {
        /// <summary>
        /// Trip shown by this cell; it is handed to the holder once, when GetHolder creates it.
        /// </summary>
        public draleBex.Data.liveTrip Trip { get; set; }

        public string AssetID => "0";

        public cellMapData(draleBex.Data.liveTrip trip)
        {
            Trip = trip;
        }

        public override void BindDataForHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder)
        {
            // Only a cellMapHolder is refreshed; other holder types are left as they are.
            if (!(holder is cellMapHolder mapHolder))
            {
                return;
            }
            mapHolder.SetData(this);
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(
                    Resource.Layout.cellMap, parent, false);


            // The trip goes into the holder constructor, which is where the holder's TripData
            // comes from.
            return new cellMapHolder(itemView, OnClick, gridLayout, Trip);
        }

        public override void Dispose()
        {
            System.GC.Collect();
        }
    }
}
