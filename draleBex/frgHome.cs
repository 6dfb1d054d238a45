/*
 * Displays a home summary: four trip figures with units, three score gauges with their values and
 * a report period, and an SOS button, all filled from the shared clsSystem.SummaryInfo.
 * addControls registers and styles every view through a ControlsManager once per created view.
 * setLiveData then copies the summary into those views when the view is created, on each resume
 * and whenever clsSystem raises LiveTimerElapsed. The SOS button is driven by a one-shot 1000 ms
 * timer: pressing starts it and releasing or cancelling stops it. Only a press held until the
 * timer fires sends the alert through clsSystem.SendSosAsync and shows a brief result message.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Timers;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Util;
using Newtonsoft.Json;
using x_commonOTOTOiOS;

namespace draleBex
{
    /// <summary>
    /// Fragment for the home summary. Its view is rebuilt in OnCreateView, while the SOS timer
    /// lives as long as the fragment instance.
    /// </summary>
    internal class frgHome : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// One-shot hold timer for the SOS button. It is configured in OnCreate, and only
        /// ClickedSOS starts and stops it.
        /// </summary>
        private readonly System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Registry of this fragment's views, recreated by addControls for each new view. Every
        /// TextView, ImageView and Button lookup by resource id goes through it, so a view is added
        /// before any lookup of it.
        /// </summary>
        private x_Android.ControlsManager _controlManager;
        /// <summary>
        /// Root of the inflated layout. setLiveData reads the gauges from it directly with
        /// FindViewById.
        /// </summary>
        private View _view;

        /// <summary>
        /// Runs once per fragment instance, before OnCreateView, so the Elapsed handler is attached
        /// once even when the view is destroyed and recreated.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // With AutoReset false, Elapsed is raised once per Start, so a long hold sends a
            // single alert rather than one per second.
            _timer.AutoReset = false;
            // The SOS button must be held for this many milliseconds before the alert is sent.
            _timer.Interval = 1000;
            _timer.Elapsed += _timer_Elapsed;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Refreshes the figures on return to the screen. On first display this runs right
            // after the call in OnCreateView, so the data is copied twice.
            setLiveData();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            // Pairs with the subscription at the end of OnCreateView, so the shared clsSystem
            // event stops calling into this fragment once its view is gone.
            clsSystem.LiveTimerElapsed -= refresh;
            base.OnDestroyView();
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the same handler when the fragment object is disposed, so it is detached
            // even if disposal happens without OnDestroyView having run.
            clsSystem.LiveTimerElapsed -= refresh;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the view in a fixed order: inflate, register and style the controls, bind the
        /// bold font, fill in live data, hook the SOS button, and only then subscribe to live
        /// updates. A refresh therefore never reaches controls that are not yet registered.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _view = inflater.Inflate(Resource.Layout.frg_Home, container, false);
            addControls();
            SetFonts();
            setLiveData();
            registerControlsToEvents();
            clsSystem.LiveTimerElapsed += refresh;
            return _view;
        }

        private void registerControlsToEvents()
        {
            // Touch supplies separate Down and Up events, which are needed to time the hold. Click
            // would only report a completed tap.
            _controlManager.Button(Resource.Id.frgHome_BtnSos).Touch += ClickedSOS;
        }

        /// <summary>
        /// Handler for clsSystem.LiveTimerElapsed. It ignores the event arguments and re-reads the
        /// whole summary.
        /// </summary>
        private void refresh(object sender, UpdateLiveEventsArgs e)
        {
            setLiveData();
        }

        /// <summary>
        /// Implements press-and-hold: Down starts the 1000 ms timer and Up or Cancel stops it, so
        /// _timer_Elapsed runs only when the finger stays down for the full interval. For example,
        /// a 600 ms tap stops the timer with 400 ms left, and nothing is sent.
        /// </summary>
        private void ClickedSOS(object sender, View.TouchEventArgs touchEventArgs)
        {
            // The mask removes the pointer-index bits, so Down, Up and Cancel are recognised even
            // when other pointer data is packed into Action. Every other action leaves the timer
            // as it is.
            switch (touchEventArgs.Event.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    _timer.Start();
                    break;
                // Releasing the button before 1000 ms, or a cancelled touch, stops the timer, so
                // no alert is sent. Releasing it after the alert has fired has no further effect.
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    _timer.Stop();
                    break;
            }
        }

        /// <summary>
        /// Runs when the hold completes. The message shown depends on whether SendSosAsync reported
        /// success and whether clsSystem.SosMessage holds text of its own.
        /// </summary>
        private async void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The boolean result chooses between the success and failure texts below.
            var success = await clsSystem.SendSosAsync();
            // An empty SosMessage selects the app's own localized success and failure strings. Any
            // other value selects SosMessage on success and SosFailMessage on failure, and that
            // includes null, which does not equal string.Empty.
            if (clsSystem.SosMessage == string.Empty)
                clsSystem.showBreifMessage(Activity,
                    success ? GetString(Resource.String.frgHome_SosSendSuccess) : GetString(Resource.String.frgHome_SosSendFail));
            else
                clsSystem.showBreifMessage(Activity,
                    success ? clsSystem.SosMessage : clsSystem.SosFailMessage);
        }

        /// <summary>
        /// Registers every view of the layout with the ControlsManager, each paired with its
        /// sLayout entry, then sets colors, images, gravity and text sizes. The SOS button's
        /// visibility is decided here from clsSystem.DisplaySosBtn, so a change to that flag shows
        /// only after the view is recreated.
        /// </summary>
        private void addControls()
        {
            // A new manager is built for each inflated view, so it never refers to views of an
            // earlier, destroyed layout.
            _controlManager = new x_Android.ControlsManager(clsSystem.LayoutGrid);

            #region default

            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_distanceText),
                sLayout.frgHome_distanceText);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingTimeText),
                sLayout.frgHome_DrivingTimeText);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_IdleTimeText), sLayout.frgHome_IdleTimeText);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_FuelText), sLayout.frgHome_FuelText);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DistanceTitle), sLayout.frgHome_FuelText);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DistanceTitle),
                sLayout.frgHome_DistanceTitle);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingTitle),
                sLayout.frgHome_DrivingTitle);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_IdleTitle), sLayout.frgHome_IdleTitle);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_FuelTitle), sLayout.frgHome_FuelTitle);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DistanceImg), sLayout.frgHome_DistanceImg);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_drivingImg), sLayout.frgHome_drivingImg);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_idleImg), sLayout.frgHome_idleImg);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_fuelImg), sLayout.frgHome_fuelImg);
            // The four value fields carry the "bold" tag, which SetFonts later binds to
            // sTypeface.FontBold.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DistanceValue),
                sLayout.frgHome_DistanceValue, "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingValue), sLayout.frgHome_DrivingValue,
                "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_IdleValue), sLayout.frgHome_IdleValue,
                "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_FuelValue), sLayout.frgHome_FuelValue,
                "bold");
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_TimePeriod), sLayout.frgHome_TimePeriod);

            // Caption fields get a white background and the sColor green text, and the titles get
            // the darker text color.
            _controlManager.TextView(Resource.Id.frgHome_distanceText)
                .SetBackgroundColor(x_Android.sColor.my_white);
            _controlManager.TextView(Resource.Id.frgHome_DrivingTimeText)
                .SetBackgroundColor(x_Android.sColor.my_white);
            _controlManager.TextView(Resource.Id.frgHome_IdleTimeText).SetBackgroundColor(x_Android.sColor.my_white);
            _controlManager.TextView(Resource.Id.frgHome_FuelText).SetBackgroundColor(x_Android.sColor.my_white);
            _controlManager.TextView(Resource.Id.frgHome_DistanceTitle)
                .SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_DrivingTitle)
                .SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_IdleTitle).SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_FuelTitle).SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_TimePeriod).SetTextColor(x_Android.sColor.talnotec_green);

            _controlManager.TextView(Resource.Id.frgHome_distanceText).SetTextColor(x_Android.sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.frgHome_DrivingTimeText).SetTextColor(x_Android.sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.frgHome_IdleTimeText).SetTextColor(x_Android.sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.frgHome_FuelText).SetTextColor(x_Android.sColor.talnotec_green);

            // The icons for the four figures are set only here. setLiveData changes only text and
            // gauge levels.
            _controlManager.ImageView(Resource.Id.frgHome_DistanceImg).SetImageBitmap(sBitmap.img_distanceHM);
            _controlManager.ImageView(Resource.Id.frgHome_drivingImg).SetImageBitmap(sBitmap.img_drivingTimeHM);
            _controlManager.ImageView(Resource.Id.frgHome_idleImg).SetImageBitmap(sBitmap.img_idle_home);
            _controlManager.ImageView(Resource.Id.frgHome_fuelImg).SetImageBitmap(sBitmap.img_fuel_home);

            _controlManager.TextView(Resource.Id.frgHome_FuelValue).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_DrivingValue).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_DistanceValue).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_IdleValue).Gravity = GravityFlags.Center;

            // Unit captions are registered here, before the gravity and color lookups below that
            // find them by id.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_fuelUnits),
                sLayout.frgHome_fuelUnits);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_distanceUnits),
                sLayout.frgHome_distanceUnits);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_drivingUnits),
                sLayout.frgHome_drivingUnits);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_idleUnits),
                sLayout.frgHome_idleUnits);


            _controlManager.TextView(Resource.Id.frgHome_DistanceTitle).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_DrivingTitle).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_IdleTitle).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_FuelTitle).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_TimePeriod).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_fuelUnits).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_distanceUnits).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_drivingUnits).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_idleUnits).Gravity = GravityFlags.Center;
                
            _controlManager.TextView(Resource.Id.frgHome_fuelUnits).SetTextColor(x_Android.sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.frgHome_distanceUnits).SetTextColor(x_Android.sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.frgHome_drivingUnits).SetTextColor(x_Android.sColor.talnotec_green);
            _controlManager.TextView(Resource.Id.frgHome_idleUnits).SetTextColor(x_Android.sColor.talnotec_green);

            // Each gauge is registered for layout before its level is set.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DisciplineGauge),
                sLayout.frgHome_DisciplineGauge);
            // Placeholder gauge levels (10, 50 and 100, each animated over 500 ms) are shown until
            // setLiveData supplies real scores.
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DisciplineGauge).SetLevel(10, 500);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingGauge), sLayout.frgHome_DrivingGauge);
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DrivingGauge).SetLevel(50, 500);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_ProductivityGauge),
                sLayout.frgHome_ProductivityGauge);
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_ProductivityGauge).SetLevel(100, 500);
            // Gauge values, titles and images are separate views, registered next to the gauges
            // they label.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DisciplineGaugeValue),
                sLayout.frgHome_DisciplineGaugeValue);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingGaugeValue),
                sLayout.frgHome_DrivingGaugeValue);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_ProductivityGaugeValue),
                sLayout.frgHome_ProductivityGaugeValue);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DisciplineGaugeTitle),
                sLayout.frgHome_DisciplineGaugeTitle);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingGaugeTitle),
                sLayout.frgHome_DrivingGaugeTitle);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_ProductivityGaugeTitle),
                sLayout.frgHome_ProductivityGaugeTitle);

            _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeTitle)
                .SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeTitle)
                .SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeTitle)
                .SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeTitle).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeTitle).Gravity = GravityFlags.Center;
            _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeTitle).Gravity = GravityFlags.Center;

            // TextView's SetAutoSizeTextTypeUniformWithConfiguration exists only from Android 8.0
            // (API 26). If any call here throws, the catch applies fixed pixel sizes instead, and
            // views whose autosize call ran before the failure keep that setting.
            try
            {
                // The arguments are minimum size, maximum size, step and unit, and unit 1 is
                // TypedValue's dip unit. The period text scales from 1 to 17 dip in 1-dip steps,
                // gauge values up to 37, figure values up to 30 and unit captions up to 12.
                _controlManager.TextView(Resource.Id.frgHome_TimePeriod).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    17, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeValue)
                    .SetAutoSizeTextTypeUniformWithConfiguration(1,
                        37, 1,
                        1);
                _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeValue).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    37, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeValue).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    37, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_FuelValue)
                    .SetAutoSizeTextTypeUniformWithConfiguration(1,
                        30, 1,
                        1);
                _controlManager.TextView(Resource.Id.frgHome_DrivingValue).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    30, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_DistanceValue).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    30, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_IdleValue).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    30, 1,
                    1);
                
                _controlManager.TextView(Resource.Id.frgHome_distanceUnits).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    12, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_fuelUnits).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    12, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_drivingUnits).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    12, 1,
                    1);
                _controlManager.TextView(Resource.Id.frgHome_idleUnits).SetAutoSizeTextTypeUniformWithConfiguration(1,
                    12, 1,
                    1);
                // Reached only when every autosize call above succeeded. ISO3Language is a
                // three-letter code such as "eng", which this substring test excludes. Other
                // languages get smaller fixed sizes for the four figure titles and the three gauge
                // titles.
                if (!Locale.Default.ISO3Language.Contains("en"))
                {
                    _controlManager.TextView(Resource.Id.frgHome_DistanceTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);
                    _controlManager.TextView(Resource.Id.frgHome_DrivingTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);
                    _controlManager.TextView(Resource.Id.frgHome_IdleTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);
                    _controlManager.TextView(Resource.Id.frgHome_FuelTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);

                    _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);
                    _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);
                    _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeTitle).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);       
                }
            }
            catch
            {
                // Fallback sizes in pixels from sTypeface: gauge values and the period use
                // SizeHeight040, figure values SizeHeight034 and unit captions SizeHeight027.
                _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeValue)
                    .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight040);
                _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeValue).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight040);
                _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeValue).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight040);
                _controlManager.TextView(Resource.Id.frgHome_TimePeriod)
                    .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight040);
                _controlManager.TextView(Resource.Id.frgHome_FuelValue)
                    .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight034 );
                _controlManager.TextView(Resource.Id.frgHome_DrivingValue).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight034);
                _controlManager.TextView(Resource.Id.frgHome_DistanceValue).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight034);
                _controlManager.TextView(Resource.Id.frgHome_IdleValue).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight034);

                _controlManager.TextView(Resource.Id.frgHome_distanceUnits).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight027);
                _controlManager.TextView(Resource.Id.frgHome_fuelUnits).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight027);
                _controlManager.TextView(Resource.Id.frgHome_drivingUnits).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight027);
                _controlManager.TextView(Resource.Id.frgHome_idleUnits).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight027);

                // Same language rule as in the try block, so non-English titles get the same sizes
                // on either path.
                if (!Locale.Default.ISO3Language.Contains("en"))
                {
                    _controlManager.TextView(Resource.Id.frgHome_DistanceTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);
                    _controlManager.TextView(Resource.Id.frgHome_DrivingTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);
                    _controlManager.TextView(Resource.Id.frgHome_IdleTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);
                    _controlManager.TextView(Resource.Id.frgHome_FuelTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight015);

                    _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);
                    _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeTitle)
                        .SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);
                    _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeTitle).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight020);       
                }
            }

            _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeValue)
                .SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeValue).SetTextColor(x_Android.sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeValue).SetTextColor(x_Android.sColor.talnotec_melowBlack);

            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_ProductivityGaugeImg),
                sLayout.frgHome_ProductivityGaugeImg);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DisciplineGaugeImg),
                sLayout.frgHome_DisciplineGaugeImg);
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_DrivingGaugeImg), sLayout.frgHome_DrivingGaugeImg);
            _controlManager.ImageView(Resource.Id.frgHome_DrivingGaugeImg).SetImageBitmap(sBitmap.img_drivingHM);
            _controlManager.ImageView(Resource.Id.frgHome_DisciplineGaugeImg).SetImageBitmap(sBitmap.img_disciplineHM);
            _controlManager.ImageView(Resource.Id.frgHome_ProductivityGaugeImg).SetImageBitmap(sBitmap.img_productivityHM);

            // The SOS button must be registered here, because registerControlsToEvents looks it up
            // to attach the touch handler.
            _controlManager.Add(_view.FindViewById(Resource.Id.frgHome_BtnSos), sLayout.frgHome_BtnSos);
            // Gone, unlike Invisible, also frees the button's space in the layout.
            _controlManager.Button(Resource.Id.frgHome_BtnSos).Visibility =
                clsSystem.DisplaySosBtn ? ViewStates.Visible : ViewStates.Gone;

            #endregion
        }

        /// <summary>
        /// Binds the font to every control added with the "bold" tag, so this runs after
        /// addControls.
        /// </summary>
        private void SetFonts()
        {
            _controlManager.SetFont("bold", sTypeface.FontBold);
        }

        /// <summary>
        /// Copies clsSystem.SummaryInfo into the labels and gauges. It is called from OnCreateView,
        /// from OnResume and on each LiveTimerElapsed.
        /// </summary>
        private void setLiveData()
        {
            // With no summary the method returns early, leaving the placeholder gauge levels and
            // any text already shown.
            if (clsSystem.SummaryInfo == null)
                return;
            // Figures are shown through their ToString output, with no further formatting here.
            _controlManager.TextView(Resource.Id.frgHome_DrivingValue).Text =
                clsSystem.SummaryInfo.DrivingTime.ToString();
            _controlManager.TextView(Resource.Id.frgHome_DistanceValue).Text =
                clsSystem.SummaryInfo.Distance.ToString();
            _controlManager.TextView(Resource.Id.frgHome_FuelValue).Text =
                clsSystem.SummaryInfo.FuelConsumed.ToString();
            _controlManager.TextView(Resource.Id.frgHome_IdleValue).Text =
                clsSystem.SummaryInfo.IdleTime.ToString();
            // The scores are already strings and are assigned directly; a null score shows no text.
            _controlManager.TextView(Resource.Id.frgHome_DrivingGaugeValue).Text = clsSystem.SummaryInfo.DrivingScore;
            _controlManager.TextView(Resource.Id.frgHome_DisciplineGaugeValue).Text =
                clsSystem.SummaryInfo.DisciplineScore;
            _controlManager.TextView(Resource.Id.frgHome_ProductivityGaugeValue).Text =
                clsSystem.SummaryInfo.ProductivityScore;
            // ReportNumDays is shown unchanged in the period label.
            _controlManager.TextView(Resource.Id.frgHome_TimePeriod).Text = clsSystem.SummaryInfo.ReportNumDays;
            // Scores arrive as strings and may hold decimals, written with a dot whatever the
            // device's locale. Convert.ToInt32 rounds to the nearest integer, and halves go to the
            // even neighbour: "87.6" gives 88, "86.5" gives 86. An empty or null score draws the
            // gauge at 0.
            var drivingScore = string.IsNullOrEmpty(clsSystem.SummaryInfo.DrivingScore)
                ? 0
                : Convert.ToInt32(double.Parse(clsSystem.SummaryInfo.DrivingScore, CultureInfo.InvariantCulture));
            // Live gauge levels animate over 800 ms. The placeholder levels set in addControls
            // take 500 ms.
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DrivingGauge).SetLevel(drivingScore, 800);
            // The discipline score uses the same conversion. A score that is not a number in
            // invariant format makes double.Parse throw, so the gauges and unit captions after it
            // are not updated.
            var disciplineScore = string.IsNullOrEmpty(clsSystem.SummaryInfo.DisciplineScore)
                ? 0
                : Convert.ToInt32(double.Parse(clsSystem.SummaryInfo.DisciplineScore, CultureInfo.InvariantCulture));
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_DisciplineGauge).SetLevel(disciplineScore, 800);
            var productivityScore = string.IsNullOrEmpty(clsSystem.SummaryInfo.ProductivityScore)
                ? 0
                : Convert.ToInt32(double.Parse(clsSystem.SummaryInfo.ProductivityScore, CultureInfo.InvariantCulture));
            _view.FindViewById<ctrlScoreGauge>(Resource.Id.frgHome_ProductivityGauge).SetLevel(productivityScore, 800);
            // Unit captions are set from the same summary object as the figures.
            _controlManager.TextView(Resource.Id.frgHome_distanceUnits).Text =
                clsSystem.SummaryInfo.DistanceCaption;
            _controlManager.TextView(Resource.Id.frgHome_fuelUnits).Text =
                clsSystem.SummaryInfo.FuelConsumedCaption;
            _controlManager.TextView(Resource.Id.frgHome_idleUnits).Text =
                clsSystem.SummaryInfo.IdleTimeCaption;
            _controlManager.TextView(Resource.Id.frgHome_drivingUnits).Text = 
                clsSystem.SummaryInfo.DrivingTimeCaption;
        }
    }
}
