using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using x_Android;
using x_AndroidViews;
using draleBex.Data;

namespace draleBex
{
    /// <summary>
    /// Events tab: the selected unit's alerts, newest first, one row per alert with the icon of
    /// its severity; a single no-data row when the unit has none.
    /// </summary>
    public class frgAssetEvents : Android.Support.V4.App.Fragment
    {
        public frgAssetEvents()
        {
        }

        private ControlsManager _controlManager;
        private View _view;

        List<AbstractCellData> _listData;
        liveCellAdapter _listAdapter;
        RecyclerView _recView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroyView()
        {
            clsSystem.LiveTimerElapsed -= refresh;
            base.OnDestroyView();
        }

        protected override void Dispose(bool disposing)
        {
            clsSystem.LiveTimerElapsed -= refresh;
            base.Dispose(disposing);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.frgAssetEvents, container, false);
            addControls();
            setFontsAndSizes();
            initList();
            // Subscribed once the list exists, because refresh rebuilds it.
            clsSystem.LiveTimerElapsed += refresh;
            return _view;
        }

        private void addControls()
        {
            _controlManager = new ControlsManager(clsSystem.LayoutGrid);

            // A one-span header with the unit's name, and the list filling the other nine spans of
            // the ten-span main container.
            _controlManager.Add(1.6, 1.5, 0.6, ControlsManager.eLayoutOptions.HEIGHT_BASED_ON_AXIS_X, _view.FindViewById(Resource.Id.frgAssetEvents_img));
            _controlManager.Add(2.3, 1.1, 9.5, 0.8, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAssetEvents_text), "bold");
            _controlManager.Add(1, 2, 12, 9, ControlsManager.eLayoutOptions.FILL, _view.FindViewById(Resource.Id.frgAssetEvents_list));

            _controlManager.ImageView(Resource.Id.frgAssetEvents_img).SetImageBitmap(sBitmap.img_alert);
            _controlManager.TextView(Resource.Id.frgAssetEvents_text).Text = clsSystem.SelectedItemName;
        }

        private void setFontsAndSizes()
        {
            _controlManager.SetFont("bold", sTypeface.FontBold);
            _controlManager.TextView(Resource.Id.frgAssetEvents_text).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight030);
            _controlManager.TextView(Resource.Id.frgAssetEvents_text).SetTextColor(sColor.talnotec_melowBlack);
            _controlManager.TextView(Resource.Id.frgAssetEvents_text).Gravity = GravityFlags.CenterVertical;
        }

        private void initList()
        {
            _recView = _view.FindViewById<RecyclerView>(Resource.Id.frgAssetEvents_recyclerView);
            _recView.SetLayoutManager(new LinearLayoutManager(_view.Context));

            _listAdapter = new liveCellAdapter(BuildList(), clsSystem.LayoutGrid, false, this);
            _recView.SetAdapter(_listAdapter);
        }

        /// <summary>
        /// A live refresh appends new alerts at the end of AlertsLog, so the log is read from its
        /// end to put the newest alert on top.
        /// </summary>
        private List<AbstractCellData> BuildList()
        {
            _listData = new List<AbstractCellData>();

            for (int i = clsSystem.AlertsLog.Count - 1; i >= 0; i--)
            {
                alertsLogEntry entry = clsSystem.AlertsLog[i];
                _listData.Add(new cellAlertData(this, getSeverityIcon(entry.Severity), entry.TimeStamp, entry.Name, entry.AlertInfo, entry.AlertAddress));
            }

            if (_listData.Count == 0)
            {
                _listData.Add(new cellLiveNoData("No events"));
            }

            return _listData;
        }

        private Bitmap getSeverityIcon(alertsLogEntry.eAlertSeverity severity)
        {
            switch (severity)
            {
                case alertsLogEntry.eAlertSeverity.warning:
                    return sBitmap.img_alert_red;
                case alertsLogEntry.eAlertSeverity.caution:
                    return sBitmap.img_alert_yellow;
                default:
                    return sBitmap.img_alert_blue;
            }
        }

        /// <summary>
        /// Only a fetch that brought data rebuilds the list. A fresh adapter is set, because the
        /// row kinds can change between the no-data row and alert rows.
        /// </summary>
        private void refresh(object sender, UpdateLiveEventsArgs e)
        {
            if (e.LiveResult != clsEnums.eGetLiveResult.fullUpdate && e.LiveResult != clsEnums.eGetLiveResult.partialUpdate)
                return;

            if (Activity == null)
                return;

            Activity.RunOnUiThread(() =>
            {
                if (_view == null)
                    return;
                _controlManager.TextView(Resource.Id.frgAssetEvents_text).Text = clsSystem.SelectedItemName;
                _listAdapter = new liveCellAdapter(BuildList(), clsSystem.LayoutGrid, false, this);
                _recView.SetAdapter(_listAdapter);
            });
        }
    }
}
