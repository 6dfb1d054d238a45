/*
 * Shows a "view all" or "view less" toggle row for the dashboard list. The action is fixed when
 * the data object is built and is passed to a private holder at creation; the holder picks the row
 * height and the label from it. Binding only records the item view, which liveCellAdapter uses to
 * map a click back to this row's index.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_AndroidViews;
namespace draleBex
{
    public class cellViewAll : x_AndroidViews.AbstractCellData
    {
        /// <summary>
        /// Chooses the label text and, for the two alert actions, the taller layout.
        /// </summary>
        private eCellViewAllAction _cellAction;

        public cellViewAll(eCellViewAllAction cellAction)
        {
            _cellAction = cellAction;
        }

        public override void BindDataForHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder)
        {
            // Nothing is refreshed on bind; the label was set once in the holder constructor.
            ItemView = holder.ItemView;
        }

        public override AbstractCellHolder GetHolder(ViewGroup parent, GridManager gridLayout, Action<int> OnClick)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(
                    Resource.Layout.cellviewall, parent, false);

            return new cellViewAllHolder(
                    itemView, OnClick, gridLayout, _cellAction);
        }

        public override void Dispose()
        {

        }
        
        private class cellViewAllHolder : AbstractCellHolder
        {
            private View _view;
            private eCellViewAllAction _cellAction;

            public cellViewAllHolder(View itemView, Action<int> listener, GridManager gridLayout, eCellViewAllAction cellAction) : base(itemView, listener, gridLayout)
            {
                _controlManager = new ControlsManager(gridLayout);

                _view = itemView;

                _cellAction = cellAction;

                addControls();

                setFontsAndColors();
            }

            private void addControls()
            {
                double framewortkHeight = 0.5;
                double buttonTop = 1;

                // The two alert actions get a 0.65-span frame with the label at 1.15, against 0.5
                // and 1 otherwise; in both cases the label sits 0.15 lower relative to the frame's
                // height difference.
                if(_cellAction == eCellViewAllAction.alertsCollapse || _cellAction == eCellViewAllAction.alertsExpand)
                {
                    framewortkHeight = 0.65;
                    buttonTop = 1.15;
                }

                _controlManager.Add(1, 1, 12, framewortkHeight, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.linLay_cellViewAll_framework));
                _controlManager.Add(1, buttonTop, 12, 0.5, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_cellViewAll_label), "label");
            }

            private void setFontsAndColors()
            {
                _controlManager.SetFont("label", sTypeface.FontRegular);
                TextView label = _controlManager.TextView(Resource.Id.txt_cellViewAll_label);

                // The three collapse actions show "view less" with ▲; any other value, including
                // every expand action, shows "view all" with ▼.
                if(_cellAction == eCellViewAllAction.alertsCollapse ||
                    _cellAction == eCellViewAllAction.gaugesCollapse ||
                    _cellAction == eCellViewAllAction.unitDetailsCollapse)
                {
                    // The string is read through the application context because the holder has no
                    // context of its own here.
                    label.Text = clsApplication.AppContext.GetString(Resource.String.title_dashboard_viewLess) + "  ▲";
                }
                else
                {
                    label.Text = clsApplication.AppContext.GetString(Resource.String.title_dashboard_viewAll) + "  ▼";
                }

                label.SetTextColor(sColor.talnotec_green);
                label.SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);


            }
        }
    }
}
