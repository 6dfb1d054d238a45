/*
 * Provides one row of the expanded "view all" list: a detail field of a unit shown as its icon and
 * text. GetHolder inflates the row layout and creates the nested holder, which positions and
 * styles its controls once. BindDataForHolder then passes the icon chosen for the field kind, and
 * the current text, to whichever holder the list hands it. SetText only replaces the stored text.
 */
using System;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_AndroidViews;

namespace draleBex
{
    /// <summary>
    /// One unit detail row of the expanded "view all" section: the field's icon and the
    /// description text the live data gives for it.
    /// </summary>
    public class cellViewAllCollapsed : x_AndroidViews.AbstractCellData
    {
        /// <summary>
        /// Picks the row's icon in getIcon; the value order is not used elsewhere in the code
        /// shown.
        /// </summary>
        public enum eCellViewAllCollapsedInfo
        {
            odometer,
            engingHours,
            heading,
            gsmSingalQality,
            gpsSetellites,
            model,
            plateNumber,
            description,
            remarks
        }

        /// <summary>
        /// Fixed for the cell's life; only _text can change after construction.
        /// </summary>
        private eCellViewAllCollapsedInfo _info;
        private string _text;

        public cellViewAllCollapsed(eCellViewAllCollapsedInfo info, string text)
        {
            _info = info;
            _text = text;
        }

        /// <summary>
        /// Only the text is kept; the caller redraws the list after a live refresh, and the next
        /// bind shows it.
        /// </summary>
        public void SetText(string text)
        {
            _text = text;
        }

        /// <summary>
        /// ItemView is set before the type check, so it is recorded even for a holder of another
        /// type, which then gets no data.
        /// </summary>
        public override void BindDataForHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder)
        {
            ItemView = holder.ItemView;

            if (!(holder is cellViewAllCollapsedHolder collapsedHolder))
            {
                return;
            }
            collapsedHolder.SetData(getIcon(_info), _text);
        }

        /// <summary>
        /// The layout is inflated with attachToRoot false; the RecyclerView attaches the returned
        /// holder's view itself.
        /// </summary>
        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(
                    Resource.Layout.cellViewAllCollapsed, parent, false);

            return new cellViewAllCollapsedHolder(
                    itemView, OnClick, gridLayout);
        }

        /// <summary>
        /// Nothing to release: the cell subscribes to no events and owns no views.
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Every value but remarks has its own case; remarks, and any value outside the enum, fall
        /// to the default and get the remarks icon.
        /// </summary>
        private static Bitmap getIcon(eCellViewAllCollapsedInfo info)
        {
            switch (info)
            {
                case eCellViewAllCollapsedInfo.odometer:
                    return sBitmap.img_live_view_all_odometer;
                case eCellViewAllCollapsedInfo.engingHours:
                    return sBitmap.img_live_view_all_engine_hours;
                case eCellViewAllCollapsedInfo.heading:
                    return sBitmap.img_live_view_all_heading;
                case eCellViewAllCollapsedInfo.gsmSingalQality:
                    return sBitmap.img_live_view_all_signal;
                case eCellViewAllCollapsedInfo.gpsSetellites:
                    return sBitmap.img_live_view_all_gps;
                case eCellViewAllCollapsedInfo.model:
                    return sBitmap.img_live_view_all_model;
                case eCellViewAllCollapsedInfo.plateNumber:
                    return sBitmap.img_live_view_all_plate_number;
                case eCellViewAllCollapsedInfo.description:
                    return sBitmap.img_live_view_all_description;
                default:
                    return sBitmap.img_live_view_all_remarks;
            }
        }

        /// <summary>
        /// Holds the row's views and their styling; only SetData is called after construction.
        /// </summary>
        private class cellViewAllCollapsedHolder : AbstractCellHolder
        {
            private View _view;

            public cellViewAllCollapsedHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
            {
                // _controlManager belongs to the base holder and is set here to the list's grid,
                // which GetHolder passes in.
                _controlManager = new ControlsManager(gridLayout);

                _view = itemView;

                addControls();

                // Runs after addControls because the font and color lookups need the controls
                // already registered.
                setFontsAndColors();
            }

            private void addControls()
            {
                // A 0.6-span row: the icon centred on column 2, the text beside it, and a hairline
                // at the bottom edge of the frame.
                _controlManager.Add(1, 1, 12, 0.6, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.cellViewAllCollapsed_cellBodyFrame));
                _controlManager.Add(2, 1.3, 0.4, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.cellViewAllCollapsed_icon));
                _controlManager.Add(2.6, 1.05, 9.4, 0.5, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.cellViewAllCollapsed_label), "label");
                _controlManager.Add(1.5, 1.58, 11, 0.02, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.cellViewAllCollapsed_lowerSeperator));
            }

            /// <summary>
            /// The "label" tag links the regular typeface to the text view added with that tag.
            /// </summary>
            private void setFontsAndColors()
            {
                _controlManager.SetFont("label", sTypeface.FontRegular);
                _controlManager.TextView(Resource.Id.cellViewAllCollapsed_label).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
                _controlManager.TextView(Resource.Id.cellViewAllCollapsed_label).SetTextColor(sColor.talnotec_melowBlack);
                _controlManager.TextView(Resource.Id.cellViewAllCollapsed_label).Gravity = GravityFlags.CenterVertical;
                _controlManager[Resource.Id.cellViewAllCollapsed_lowerSeperator].SetBackgroundColor(sColor.my_backgroundGrey);
            }

            /// <summary>
            /// Runs on each bind, so a recycled holder shows the new field's icon and text.
            /// </summary>
            public void SetData(Bitmap icon, string text)
            {
                _controlManager.ImageView(Resource.Id.cellViewAllCollapsed_icon).SetImageBitmap(icon);
                _controlManager.TextView(Resource.Id.cellViewAllCollapsed_label).Text = text;
            }
        }
    }
}
