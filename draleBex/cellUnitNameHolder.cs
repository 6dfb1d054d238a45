/*
 * Shows the unit name, driver, address and update time in a grid cell, filled from
 * clsSystem.TransfterLive.LiveUnit whenever SetData runs. Construction only registers and styles
 * the views, so the texts stay empty until the first bind calls SetData.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Views;
using x_Android;
using x_AndroidViews;

namespace draleBex
{
    public class cellUnitNameHolder : AbstractCellHolder
    {
        private View _view;
        /// <summary>
        /// Overrides the base holder's manager property, so the base class uses this instance.
        /// </summary>
        public override ControlsManager _controlManager { get; set; }

        public cellUnitNameHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            _controlManager = new ControlsManager(gridLayout);

            _view = itemView;

            addControls();

            setFonts();
        }

        private void addControls()
        {
            // The name is registered under "bold" and the other texts under "regular"; setFonts
            // picks its typefaces by these tags.
            _controlManager.Add(2, 1, 10, 0.35, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_unitName), "bold");
            _controlManager.Add(1, 1, 12, 2, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.linLay_unitName_framework));
            _controlManager.Add(2, 1.7, 10, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_unitName_driver), "regular");
            // The address row at 1.45 sits above the driver row at 1.7, and the timestamp is at
            // 2.35.
            _controlManager.Add(2, 1.45, 10, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_unitAddress), "regular");
            _controlManager.Add(2, 2.35, 10, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_unitName_timestamp), "regular");
        }

        private void setFonts()
        {
            _controlManager.SetFont("bold", sTypeface.FontBold);
            _controlManager.SetFont("regular", sTypeface.FontRegular);
            // Sizes are in pixels from the shared size table: 0.30 height for the name, 0.25 for
            // the driver and address, and 0.20 for the time.
            _controlManager.TextView(Resource.Id.txt_unitName).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.txt_unitName_driver).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
            _controlManager.TextView(Resource.Id.txt_unitAddress).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
            _controlManager.TextView(Resource.Id.txt_unitName_timestamp).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);
        }

        /// <summary>
        /// Reads the shared live unit every time, so each rebind shows its current values.
        /// </summary>
        public void SetData()
        {
            _controlManager.TextView(Resource.Id.txt_unitName).Text = clsSystem.TransfterLive.LiveUnit.UnitName;
            _controlManager.TextView(Resource.Id.txt_unitName_driver).Text = clsSystem.TransfterLive.LiveUnit.DriverName;
            _controlManager.TextView(Resource.Id.txt_unitAddress).Text = clsSystem.TransfterLive.LiveUnit.Address;
            _controlManager.TextView(Resource.Id.txt_unitName_timestamp).Text = clsSystem.TransfterLive.LiveUnit.UpdateTime;
        }
    }
}
