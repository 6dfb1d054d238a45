/*
 * Lays out a live dashboard cell with four gauges (engine speed, speed, fuel and battery voltage)
 * and a status icon on the grid, and fills them from the shared live unit in
 * clsSystem.TransfterLive.LiveUnit. The constructor registers every view with a ControlsManager
 * first, because fonts, backgrounds and the gauge fields are all looked up through it afterwards.
 * It then sets the icon and loads the values once. SetData repeats those two steps with a longer
 * gauge animation and reads the same shared state, so the holder keeps no unit data of its own.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using x_Android;
using x_AndroidViews;
using Android.Util;
using Android.Support.V7.Widget;
using x_commonOTOTOiOS;

namespace draleBex
{
    /// <summary>
    /// Row holder for the gauges cell; every control it touches is reached through _controlManager
    /// by resource id.
    /// </summary>
    public class cellLiveGaugesHolder : AbstractCellHolder
    {
        /// <summary>
        /// Inflated item view, kept so addControls can find the child views by id.
        /// </summary>
        private View _view;

        /// <summary>
        /// Typed handles to the four gauge views, taken from the manager after registration so
        /// loadGauges can call SetLevel without casting.
        /// </summary>
        private ctrlLiveGauge _rpmGauge;
        private ctrlLiveGauge _speedGauge;
        private ctrlLiveGauge _fuelGauge;
        private ctrlLiveGauge _voltageGauge;

        /// <summary>
        /// Overrides the base holder's manager slot, so the base class sees the same
        /// ControlsManager that is built below.
        /// </summary>
        public override ControlsManager _controlManager { get; set; }

        public cellLiveGaugesHolder(View itemView, Action<int> listener, GridManager gridLayout) : base(itemView, listener, gridLayout)
        {
            // Must exist before addControls, which registers every view into it.
            _controlManager = new ControlsManager(gridLayout);

            _view = itemView;

            // Registration comes first because setFonts selects views by the tags given here, and
            // loadGauges uses the gauge fields filled here.
            addControls();

            setFonts();

            setIcon();

            adjustControls();

            // Loads the first values with a duration of 1, where SetData passes 1000.
            loadGauges(1);
        }

        /// <summary>
        /// Maps the live unit's status to a status icon. Driving and Parking share the light green
        /// icon. For any other value the image is left alone, so a reused
        /// view keeps whatever icon it showed before.
        /// </summary>
        private void setIcon()
        {
            switch(clsSystem.TransfterLive.LiveUnit.Status)
            {
                case eUnitStatus.idle: 
                    // Each case looks up the icon view by id and replaces its bitmap with one of
                    // the shared sBitmap images.
                    _controlManager.ImageView(Resource.Id.img_gauges_status_icon).SetImageBitmap(sBitmap.img_unit_icon_yellow);
                    break;
                case eUnitStatus.moving:
                    _controlManager.ImageView(Resource.Id.img_gauges_status_icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    break;
                case eUnitStatus.stop:
                    _controlManager.ImageView(Resource.Id.img_gauges_status_icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    break;
                case eUnitStatus.off:
                    _controlManager.ImageView(Resource.Id.img_gauges_status_icon).SetImageBitmap(sBitmap.img_unit_icon_purple);
                    break;
                case eUnitStatus.disconnected:
                    _controlManager.ImageView(Resource.Id.img_gauges_status_icon).SetImageBitmap(sBitmap.img_unit_icon_grey);
                    break;
                default:
                    return;
            }
        }

        private void addControls()
        {
            _controlManager.Add(1, 1, 12, 2.5, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.linLay_gauges_framework));
            _controlManager.Add(1, 2.5, 12, 1, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.linLay_gauges_header));
            _controlManager.Add(1, 1.5, 12, 2, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.imgView_gauges_status));
            _controlManager.Add(7, 1.5, 1.5, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.img_gauges_status_bd));
            _controlManager.Add(7, 1.5, 1.2, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.img_gauges_status_icon));
            _controlManager.Add(2.75, 2.5, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.imgView_gauges_RPM));
            _controlManager.Add(5.6, 2.5, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.imgView_gauges_speed));
            _controlManager.Add(8.45, 2.5, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.imgView_gauges_fuel));
            _controlManager.Add(11.25, 2.5, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.imgView_gauges_voltage));

            // Reading a registered control back through the indexer and casting it assumes the
            // layout declares these four ids as ctrlLiveGauge views; any other view type throws
            // InvalidCastException here.
            _rpmGauge = (ctrlLiveGauge)_controlManager[Resource.Id.imgView_gauges_RPM];
            _speedGauge = (ctrlLiveGauge)_controlManager[Resource.Id.imgView_gauges_speed];
            _fuelGauge = (ctrlLiveGauge)_controlManager[Resource.Id.imgView_gauges_fuel];
            _voltageGauge = (ctrlLiveGauge)_controlManager[Resource.Id.imgView_gauges_voltage];

            // Value texts share the gauges' columns and sit slightly above them (2.45 against
            // 2.5); the "bold" tag is what setFonts later styles.
            _controlManager.Add(2.75, 2.45, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.txt_gauges_RPM), "bold");
            _controlManager.Add(5.6, 2.45, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.txt_gauges_speed), "bold");
            _controlManager.Add(8.45, 2.45, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.imgView_gauges_fuel_value), "bold");
            _controlManager.Add(11.25, 2.45, 2.6, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.imgView_gauges_voltage_value), "bold");
            // Unit texts sit below the values at 2.75 in the same columns and carry the "light"
            // tag.
            _controlManager.Add(2.75, 2.75, 2, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.txt_gauges_RPM_unit), "light");
            _controlManager.Add(5.6, 2.75, 2, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.txt_gauges_speed_unit), "light");
            _controlManager.Add(8.45, 2.75, 2, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.txt_gauges_fuel_unit), "light");
            _controlManager.Add(11.25, 2.75, 2, ControlsManager.eLayoutOptions.square, _view.FindViewById(Resource.Id.txt_gauges_volatage_unit), "light");

            // Only the speed and fuel unit labels are set from system settings; the RPM and
            // voltage unit labels keep their layout text.
            _controlManager.TextView(Resource.Id.txt_gauges_speed_unit).Text = clsSystem.VelocityUnits;
            _controlManager.TextView(Resource.Id.txt_gauges_fuel_unit).Text = clsSystem.VolumeUnits;

            // Small icons under each gauge at 3.15, each in the same column as its gauge.
            _controlManager.Add(2.75, 3.15, 0.4, 21, 21, _view.FindViewById(Resource.Id.img_gauges_RPM_bd_icon));
            _controlManager.Add(5.6, 3.15, 0.3, 22, 27, _view.FindViewById(Resource.Id.img_gauges_speed_bd_icon));
            _controlManager.Add(8.45, 3.15, 0.4, 21, 21, _view.FindViewById(Resource.Id.img_gauges_fuel_bd_icon));
            _controlManager.Add(11.25, 3.15, 0.4, 21, 21, _view.FindViewById(Resource.Id.img_gauges_voltage_bd_icon));
        }

        private void adjustControls()
        {
            // The rounded background is built here, not in the layout, because its corner radius
            // depends on the grid width.
            GradientDrawable statusRounded = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            // The radius equals the width of 1.25 grid spans, so it scales with the screen's grid.
            statusRounded.SetCornerRadius(_controlManager.widthBySpan(1.25));
            _controlManager[Resource.Id.imgView_gauges_status].Background = statusRounded;

            // The circle behind the status icon gets a white oval background.
            _controlManager[Resource.Id.img_gauges_status_bd].Background = 
                clsSystem.getOvalBackground(sColor.my_white, sColor.my_white);
        }

        /// <summary>
        /// The value texts ("bold") take SizeHeight040 and the unit texts ("light") SizeHeight020.
        /// </summary>
        private void setFonts()
        {
            // Typefaces and sizes apply to every control registered under each tag, so this has to
            // run after addControls.
            _controlManager.SetFont("bold", sTypeface.FontBold);
            _controlManager.SetFont("light", sTypeface.Light);
            _controlManager.SetFontSizeByTag("bold", sTypeface.SizeHeight040);
            _controlManager.SetFontSizeByTag("light", sTypeface.SizeHeight020);
        }

        /// <summary>
        /// animDuration is passed straight to each gauge's SetLevel. With disconnected status, engine
        /// speed, speed and fuel show "-", but voltage is always shown as reported.
        /// </summary>
        private void loadGauges(int animDuration)
        {
            // Placeholder shown for the three values that are hidden while disconnected.
            string emptyValue = "-";

            string rpm;
            string speed;
            string fuel;

            if (clsSystem.TransfterLive.LiveUnit.Status == eUnitStatus.disconnected)
            {
                rpm = emptyValue;
                speed = emptyValue;
                fuel = emptyValue;
            }
            else
            {
                rpm = clsSystem.TransfterLive.LiveUnit.RPM;
                speed = clsSystem.TransfterLive.LiveUnit.Speed;
                fuel = clsSystem.TransfterLive.LiveUnit.FuelLevel;
            }

            // Read outside the status branch, so a disconnected unit still shows its reported
            // voltage.
            string voltage = clsSystem.TransfterLive.LiveUnit.BatteryVoltage;

            // Texts and gauge levels come from the same strings, so the text a gauge shows always
            // matches the level it was set to.
            _controlManager.TextView(Resource.Id.txt_gauges_RPM).Text = rpm;
            _controlManager.TextView(Resource.Id.txt_gauges_speed).Text = speed;
            _controlManager.TextView(Resource.Id.imgView_gauges_fuel_value).Text = fuel;
            _controlManager.TextView(Resource.Id.imgView_gauges_voltage_value).Text = voltage;

            // Each level is computed from the string and that gauge's maximum constant; while
            // disconnected, "-" is the string GetGaugeLevel receives for the first three gauges.
            _rpmGauge.SetLevel(clsSystem.GetGaugeLevel(rpm, clsSystem.MAX_RPM_LEVEL), animDuration);
            _speedGauge.SetLevel(clsSystem.GetGaugeLevel(speed, clsSystem.MAX_SPEED_LEVEL), animDuration);
            _fuelGauge.SetLevel(clsSystem.GetGaugeLevel(fuel, clsSystem.MAX_FUEL_LEVEL), animDuration);
            _voltageGauge.SetLevel(clsSystem.GetGaugeLevel(voltage, clsSystem.MAX_BATTERY_VOLTAGE_LEVEL_VEHICLE), animDuration);
        }

        /// <summary>
        /// Called on each bind to reload the icon and values from the shared live unit; the 1000
        /// passed here makes rebinds animate, unlike the 1 used at construction.
        /// </summary>
        public void SetData()
        {
            setIcon();
            loadGauges(1000);
        }
    }
}
