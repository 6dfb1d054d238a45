/*
 * Shows a list cell with just one text label, whose text is given when the data object is built
 * and pushed into a private holder on each bind. GetHolder inflates the cellLiveNoData layout and
 * builds the holder, which places a frame, the label and a thin separator on the grid and styles
 * them once. BindDataForHolder then records the item view and sets the label text.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_AndroidViews;
using x_commonOTOTOiOS;

namespace draleBex
{
    public class cellLiveNoData : AbstractCellData
    {
        /// <summary>
        /// Text to show; it is set only in the constructor and is copied into the holder on each
        /// bind.
        /// </summary>
        private string _label;


        public cellLiveNoData(string label)
        {
            _label = label;
        }

        public override void BindDataForHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder)
        {
            // Stored before the type check, so even a holder of another type leaves its view here;
            // liveCellAdapter compares this view with click senders.
            ItemView = holder.ItemView;

            // A holder of any other type is ignored, and its text is not touched.
            if (!(holder is cellLiveNoDataHolder noDataHolder))
            {
                return;
            }
            noDataHolder.SetText(_label);
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(
                    Resource.Layout.cellLiveNoData, parent, false);

            return new cellLiveNoDataHolder(
                    itemView, OnClick, gridLayout);
        }

        public override void Dispose()
        {
        }
        
        private class cellLiveNoDataHolder : AbstractCellHolder
        {
            private View _view;

            /// <summary>
            /// Builds the grid manager, registers the views, then styles them; the label text stays
            /// empty until SetText.
            /// </summary>
            public cellLiveNoDataHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
            {
                _controlManager = new ControlsManager(gridLayout);

                _view = itemView;

                addControls();

                setFontsAndColors();
            }

            private void addControls()
            {
                _controlManager.Add(1, 1, 12, 2, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.linLay_liveNoData_framework));
                _controlManager.Add(1, 1, 12, 1, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_liveNoData_label), "label");
                // Separator spans 11 columns from 1.5 and is 0.02 high, placed at row 2 under the
                // label.
                _controlManager.Add(1.5, 2, 11, 0.02, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.imgView_liveNoData_separator));
            }

            private void setFontsAndColors()
            {
                _controlManager.SetFont("label", sTypeface.FontRegular);
                // Text size is set in pixels from the shared size table, not in scaled units.
                _controlManager.TextView(Resource.Id.txt_liveNoData_label).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight027);
                _controlManager.TextView(Resource.Id.txt_liveNoData_label).SetTextColor(sColor.talnotec_darkGreen);
                _controlManager[Resource.Id.imgView_liveNoData_separator].SetBackgroundColor(sColor.my_backgroundGrey);
            }

            public void SetText(string label)
            {
                _controlManager.TextView(Resource.Id.txt_liveNoData_label).Text = label;
            }
        }
    }
}
