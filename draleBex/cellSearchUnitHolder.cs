/*
 * Binds one unit row of the search results. It is a RecyclerView holder that builds and styles its
 * views once in the constructor, then fills them from a treeUnit on each SetData call. SetData
 * records the unit's ID. The holder listens to the static webAPIManager.UpdatedSearch event, so a
 * later update for that same ID re-reads the node from pelrivanTreeManager.TreeDict and refreshes
 * only the live fields. A tap flashes the card between white and green several times and raises
 * Clicked with the unit ID. The init calls in the constructor must run in order, because each
 * later step finds views through the ControlsManager that initControls fills.
 */
using System;
using Android;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using x_Android;
using Android.Graphics;
using x_commonOTOTOiOS;
using Java.Util;

namespace draleBex
{
    /// <summary>
    /// RecyclerView reuses a holder for different rows, so all row-specific state lives in _id and
    /// is replaced by each SetData.
    /// </summary>
    public class cellSearchUnitHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Starts with an empty delegate so Clicked can be raised without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler<viewSearchAdpterEventArgs> Clicked = delegate { };
        ControlsManager _controlManager;
        View _view;
        /// <summary>
        /// Corner radius in pixels equal to half a layout-grid span. It is set in initFunctions and
        /// reused by ItemView_Click so the flashing shapes keep the card's resting rounded corners.
        /// </summary>
        int _halfSpanWidth;

        /// <summary>
        /// Group tags passed to ControlsManager.Add; initFonts applies one typeface per tag, and
        /// initializeParamets shows or hides every control tagged alerts together.
        /// </summary>
        const string tagName_Bold = "bold";
        const string tagName_Regular = "regular";
        const string tagName_alerts = "alerts";
        const string tagName_Light = "light";

        /// <summary>
        /// ID of the unit currently bound; empty until the first SetData, so ItemView_Click ignores
        /// a tap before binding.
        /// </summary>
        string _id = string.Empty;

        public cellSearchUnitHolder(View itemView) : base(itemView)
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);
            _view = itemView;

            initControls();
            initFunctions();
            initEvents();
            initFonts();
            initBitmaps();
            initializeParamets(hasAlert: false);
            //-----------------------------------
            ItemView.Click += ItemView_Click;
            // Subscribing to a static event keeps this holder reachable from webAPIManager until
            // Dispose removes the handler.
            webAPIManager.UpdatedSearch += WebAPIManager_UpdatedSearch;
        }

        /// <summary>
        /// Removes the UpdatedSearch handler added in the constructor, so the static event stops
        /// calling into this holder once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            webAPIManager.UpdatedSearch -= WebAPIManager_UpdatedSearch;
        }

        /// <summary>
        /// Runs for every update raised anywhere in the app. Only an update whose ID equals this
        /// row's _id refreshes it, and the fresh node is read from TreeDict rather than from the
        /// event args. The header and _id stay as they were.
        /// </summary>
        void WebAPIManager_UpdatedSearch(object sender, UpdateSearchEventArgs e)
        {
            if (_id == e.ID)
            {
                treeNode item = null;
                if (pelrivanTreeManager.TreeDict.TryGetValue(_id, out item))
                {
                    SetLiveData(item as treeUnit, 400);
                }
            }
        }

        /// <summary>
        /// Flashes the card and its half-padding strip: both TransitionDrawables fade from white to
        /// green over 1000 ms. The posted callbacks alternate, with starts at 0, 3000, 6000 and
        /// 9000 ms and reverses at 1000, 4000, 7000 and 10000 ms. That gives four green pulses,
        /// ending white about 11 s after the tap. Clicked is raised at once, without waiting for
        /// the animation.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                var green = sColor.talnotec_green;
                var greenShape = clsSystem.getRectangleBackground(green, green);
                greenShape.SetCornerRadius(_halfSpanWidth);
                var white = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
                white.SetCornerRadius(_halfSpanWidth);
                var layers = new Drawable[] { white, greenShape, white };
                TransitionDrawable transition1 = new TransitionDrawable(layers);
                TransitionDrawable transition2 = AnimationManager.TransitionToColor(sColor.my_white, sColor.talnotec_green);
                ItemView.FindViewById(Resource.Id.cellUnitSearch_paddingHalf).Background = transition2;
                ItemView.FindViewById(Resource.Id.cellUnitSearch_barckground).Background = transition1;
                transition2.StartTransition(1000);
                transition1.StartTransition(1000);
                // A Handler created without a Looper binds to the current thread's looper, here
                // the UI thread that delivered the click, so each delayed callback runs where it
                // may touch the drawables.
                var handler = new Handler();
                handler.PostDelayed(new Action(() =>
                {
                    transition1.ReverseTransition(1000);
                    transition2.ReverseTransition(1000);
                })
                , 1000);
                handler.PostDelayed(new Action(() =>
                {
                    transition2.StartTransition(1000);
                    transition1.StartTransition(1000);
                })
                , 3000);
                handler.PostDelayed(new Action(() =>
                {
                    transition1.ReverseTransition(1000);
                    transition2.ReverseTransition(1000);
                })
                , 4000);
                handler.PostDelayed(new Action(() =>
                {
                    transition2.StartTransition(1000);
                    transition1.StartTransition(1000);
                })
                , 6000);
                handler.PostDelayed(new Action(() =>
                {
                    transition1.ReverseTransition(1000);
                    transition2.ReverseTransition(1000);
                })
                , 7000);
                handler.PostDelayed(new Action(() =>
                {
                    transition2.StartTransition(1000);
                    transition1.StartTransition(1000);
                })
                , 9000);
                handler.PostDelayed(new Action(() =>
                {
                    transition1.ReverseTransition(1000);
                    transition2.ReverseTransition(1000);
                })
                , 10000);
                // Sender is null; listeners identify the row by the ID, the unit cell type and
                // this holder carried in the args.
                Clicked(null, new viewSearchAdpterEventArgs(_id, eCellSearchType.unit, this));
            }
        }

        /// <summary>
        /// Returns the localized status label and, as a side effect, sets the unit icon colour and
        /// the small status icon to match. For example, idle gives the purple unit icon, the idle
        /// search icon and the pinStatus_Idle string. A status not listed gets the default unit
        /// icon and an empty label.
        /// </summary>
        string getStatusString(eUnitStatus status)
        {
            switch (status)
            {
                case eUnitStatus.stop:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_yellow);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_off_icon);
                    return clsApplication.AppContext.GetString(Resource.String.pinStatus_NBOL_moving);

                case eUnitStatus.moving:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_on_icon);
                    return clsApplication.AppContext.GetString(Resource.String.pinStatus_Driving);

                case eUnitStatus.on:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_lightGreen);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_off_icon);
                    return clsApplication.AppContext.GetString(Resource.String.pinStatus_On);

                case eUnitStatus.idle:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_purple);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_idle_icon);
                    return clsApplication.AppContext.GetString(Resource.String.pinStatus_Idle);

                case eUnitStatus.disconnected:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_icon_grey);
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_unitStatusIcon).SetImageBitmap(sBitmap.img_search_disconnected_icon);
                    return clsApplication.AppContext.GetString(Resource.String.pinStatus_Disconnected);

                default:
                    ItemView.FindViewById<ImageView>(Resource.Id.cellUnitSearch_Icon).SetImageBitmap(sBitmap.img_unit_filter_selected_Oto);
                    return "";
            }
        }

        /// <summary>
        /// Full bind used by the adapter. The header shows the name with the part matching
        /// viewSearch.CurrentQuery highlighted, which needs the Spannable buffer type. _id is
        /// stored before SetLiveData so later UpdatedSearch events for this unit find the row.
        /// </summary>
        public void SetData(treeUnit node)
        {
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_Header).SetText(sTypeface.getHighlightedSubString(node.Name, viewSearch.CurrentQuery), TextView.BufferType.Spannable);

            _id = node.GetID();

            SetLiveData(node, 300);
        }

        /// <summary>
        /// Writes only the fields that follow live data; called from SetData and from update
        /// events. For a disconnected unit, speed and fuel show a dash, e.g. "- " followed by the
        /// velocity units. Battery is always shown as received, with a V suffix.
        /// </summary>
        void SetLiveData(treeUnit unit, int duration)
        {
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_SubHeader).Text = unit.Live.Address;
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitStatus).Text = getStatusString(unit.Live.Status);
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtDriverName).Text = unit.Live.DriverName;
            var invalidValue = "-";
            var speedText = unit.Live.Status == eUnitStatus.disconnected ? invalidValue : unit.Live.Speed;
            var fuelText = unit.Live.Status == eUnitStatus.disconnected ? invalidValue : unit.Live.FuelLevel;
            var batteryText = unit.Live.BatteryLevel;

            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitSpeed).Text = speedText + " " + clsSystem.VelocityUnits;
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitFuelLevel).Text = fuelText + " " + clsSystem.VolumeUnits;
            ItemView.FindViewById<TextView>(Resource.Id.cellUnitSearch_txtUnitBatteryLevel).Text = batteryText + " V";
        }

        void clickedOnScreen(object sender, EventArgs e)
        {

        }

        #region inital
        /// <summary>
        /// Registers each view with its sLayout entry, plus an optional tag that groups it for
        /// fonts or visibility. The speed, fuel and battery icons get their bitmaps right after
        /// registration, since ImageView lookups only work once a view is added.
        /// searchUnitCell_Alert is registered with a tag only.
        /// </summary>
        void initControls()
        {
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_Layout), sLayout.cellUnitSearch_Layout);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_barckground), sLayout.cellUnitSearch_barckground);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_colorPadding), sLayout.cellUnitSearch_colorPadding);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_paddingHalf), sLayout.cellUnitSearch_paddingHalf);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_LayoutButton), sLayout.cellUnitSearch_LayoutButton);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_Icon), sLayout.cellUnitSearch_Icon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_Header), sLayout.cellUnitSearch_Header, tagName_Bold);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_SubHeader), sLayout.cellUnitSearch_SubHeader, tagName_Regular);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_txtDriverName), sLayout.cellUnitSearch_txtDriverName, tagName_Regular);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_speedImg), sLayout.cellUnitSearch_speedImg);
            _controlManager.ImageView(Resource.Id.cellUnitSearch_speedImg).SetImageBitmap(sBitmap.img_speedUnitSrch);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_txtUnitSpeed), sLayout.cellUnitSearch_txtUnitSpeed, tagName_Regular);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_fuelImg), sLayout.cellUnitSearch_fuelImg);
            _controlManager.ImageView(Resource.Id.cellUnitSearch_fuelImg).SetImageBitmap(sBitmap.img_fuel_UnitSrch);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_txtUnitFuelLevel), sLayout.cellUnitSearch_txtUnitFuelLevel, tagName_Regular);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_batteryImg), sLayout.cellUnitSearch_batteryImg);
            _controlManager.ImageView(Resource.Id.cellUnitSearch_batteryImg).SetImageBitmap(sBitmap.img_battery_UnitSrch);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_txtUnitBatteryLevel), sLayout.cellUnitSearch_txtUnitBatteryLevel, tagName_Regular);

            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_unitStatusIcon), sLayout.cellUnitSearch_unitStatusIcon);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_txtUnitStatus), sLayout.cellUnitSearch_txtUnitStatus, tagName_Regular);

            _controlManager.Add(_view.FindViewById(Resource.Id.searchUnitCell_Alert), tagName_alerts);
            _controlManager.Add(_view.FindViewById(Resource.Id.cellUnitSearch_alertsIcon), sLayout.cellUnitSearch_alertsIcon, tagName_alerts);
        }

        /// <summary>
        /// Gives the background and colour-padding views white shapes rounded by half a span, and
        /// the half-padding view a flat white fill. ItemView_Click later replaces the background
        /// and half-padding drawables with transitions.
        /// </summary>
        void initFunctions()
        {
            _controlManager[Resource.Id.cellUnitSearch_Layout].SetBackgroundColor(sColor.talnotec_backgoundGrey);
            var paddedCornerShape1 = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            paddedCornerShape1.SetCornerRadius(_controlManager.widthBySpan(0.5));
            // Cached for the click flash; see _halfSpanWidth.
            _halfSpanWidth = _controlManager.widthBySpan(0.5);
            var paddedCornerShape2 = clsSystem.getRectangleBackground(sColor.my_white, sColor.my_white);
            paddedCornerShape2.SetCornerRadius(_controlManager.widthBySpan(0.5));
            _controlManager[Resource.Id.cellUnitSearch_barckground].Background = paddedCornerShape1;
            _controlManager[Resource.Id.cellUnitSearch_colorPadding].Background = paddedCornerShape2;
            _controlManager[Resource.Id.cellUnitSearch_paddingHalf].SetBackgroundColor(sColor.my_white);
        }


        void initEvents()
        {
            _controlManager.Button(Resource.Id.cellUnitSearch_LayoutButton).Click += clickedOnScreen;
        }



        /// <summary>
        /// Fonts are applied per tag group, so a control only gets one if initControls registered
        /// it with a tag. The header tries uniform autosizing, a platform feature from API level
        /// 26. If that call throws, the header falls back to a fixed pixel size like the other
        /// texts.
        /// </summary>
        void initFonts()
        {
            _controlManager.SetFont(tagName_Bold, sTypeface.FontBold);
            _controlManager.SetFont(tagName_Regular, sTypeface.FontRegular);
            _controlManager.SetFont(tagName_alerts, sTypeface.FontRegular);
            _controlManager.SetFont(tagName_Light, sTypeface.Light);
            try
            {
                _controlManager.TextView(Resource.Id.cellUnitSearch_Header).SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform);
            }
            catch
            {
                _controlManager.TextView(Resource.Id.cellUnitSearch_Header).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            }

            _controlManager.TextView(Resource.Id.cellUnitSearch_SubHeader).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);

            _controlManager.TextView(Resource.Id.cellUnitSearch_txtDriverName).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);

            _controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitSpeed).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitFuelLevel).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitBatteryLevel).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.cellUnitSearch_txtUnitStatus).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);

            _controlManager.TextView(Resource.Id.searchUnitCell_Alert).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
        }

        void initBitmaps()
        {
            _controlManager.ImageView(Resource.Id.cellUnitSearch_alertsIcon).SetImageBitmap(sBitmap.img_search_alert_icon);
        }

        /// <summary>
        /// Shows or hides the whole alerts tag group in one call; when shown, the alert label reads
        /// ALERT.
        /// </summary>
        void initializeParamets(bool hasAlert)
        {
            if (hasAlert)
            {
                _controlManager.ShowHideControls(true, tagName_alerts);
                _controlManager.TextView(Resource.Id.searchUnitCell_Alert).Text = "ALERT";
            }
            else
            {
                _controlManager.ShowHideControls(false, tagName_alerts);
            }
        }

        #endregion
    }
}
