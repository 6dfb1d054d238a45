/*
 * Shows one trip as a list cell: start time, start and end addresses, duration, and a MapView with
 * the route drawn as a line between start and end markers. The constructor places the views on the
 * grid and drives the MapView's lifecycle, calling OnCreate and then requesting the map once the
 * view is posted. SetData fills the texts and requests the map again, and each OnMapReady redraws
 * the whole route from TripData. MyMapCallback draws the same kind of route from a list of LatLng
 * points and fits the camera with padding instead of the zoom-out step.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using draleBex.Data;
using liveTrip = draleBex.Data.liveTrip;
using x_Android;
using x_AndroidViews;
using x_commonOTOTOiOS;

namespace draleBex
{
    public class cellMapHolder : AbstractCellHolder, IOnMapReadyCallback
    {
        private View _view;

        private MapView _mapView;

        /// <summary>
        /// Trip drawn by this holder, set from the constructor argument; both the texts and the map
        /// read it.
        /// </summary>
        public liveTrip TripData { get; set; }

        /// <summary>
        /// Cell height in grid spans. With the frame at row 1 and height 5, the divider at 1 + 5 -
        /// 0.03 = 5.97 with height 0.03 ends exactly at row 6, the frame's bottom.
        /// </summary>
        public const int MAP_CELL_HEIGHT = 5;

        public cellMapHolder(View itemView, Action<int> listener, GridManager gridLayout, liveTrip trip) : base(itemView, listener, gridLayout)
        {
            _view = itemView;

            TripData = trip;

            _controlManager = new ControlsManager(gridLayout);

            addControls();

            setFonts();

            setMemebers();

            // The map is found through the manager, so addControls must already have registered
            // cellMap_map.
            _mapView = _controlManager[Resource.Id.cellMap_map] as MapView;

            // A MapView needs its lifecycle calls forwarded; null means there is no saved state to
            // restore.
            _mapView.OnCreate(null);

            // Post queues the request on the view's message queue, so GetMapAsync runs after
            // construction has finished.
            _mapView.Post(() =>
            {
                _mapView.GetMapAsync(this);
            });
        }

        protected override void Dispose(bool disposing)
        {
            // The map view is disposed before the base holder.
            _mapView.Dispose();
            System.GC.Collect();
            base.Dispose(disposing);
        }

        private void addControls()
        {
            _controlManager.Add(1, 1, 12, MAP_CELL_HEIGHT, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.linLay_cellMap_framework));
            _controlManager.Add(2.35, 1.5, 0.5, 26, 23, _view.FindViewById(Resource.Id.imgView_cellMap_startIcon));
            _controlManager.Add(2.9, 1.35, 9.5, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_cellMap_startTime));
            _controlManager.Add(2.9, 1.75, 9.5, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_cellMap_startLocation));
            _controlManager.Add(2.9, 2.15, 9.5, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_cellMap_endLocation));
            _controlManager.Add(2.9, 2.55, 9.5, 0.3, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.txt_cellMap_duration));
            // The map sits below the four text rows at row 3, 2.5 spans high and 9.5 wide.
            _controlManager.Add(2.9, 3, 9.5, 2.5, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.cellMap_map));
            _controlManager.Add(2.9, 1 + MAP_CELL_HEIGHT - 0.03, 10, 0.03, ControlsManager.eLayoutOptions.fixedSize, _view.FindViewById(Resource.Id.img_cellMap_divider));
        }

        private void setFonts()
        {
            Typeface regularFont = sTypeface.FontRegular;

            // Applies the regular typeface to each control registered in addControls, so it must
            // run after that method.
            foreach (System.Collections.Generic.KeyValuePair<int, View> item in _controlManager.Controls)
            {
                _controlManager.SetFont(item.Value, regularFont);
            }
        }

        private void setMemebers()
        {
            // Turning off font padding drops the extra space above and below the glyphs, so the
            // text fits the 0.3-span rows.
            _controlManager.TextView(Resource.Id.txt_cellMap_duration).SetIncludeFontPadding(false);
            _controlManager.TextView(Resource.Id.txt_cellMap_endLocation).SetIncludeFontPadding(false);
            _controlManager.TextView(Resource.Id.txt_cellMap_startLocation).SetIncludeFontPadding(false);
            _controlManager.TextView(Resource.Id.txt_cellMap_startTime).SetIncludeFontPadding(false);

            _controlManager.TextView(Resource.Id.txt_cellMap_duration).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
            _controlManager.TextView(Resource.Id.txt_cellMap_endLocation).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
            _controlManager.TextView(Resource.Id.txt_cellMap_startLocation).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);
            _controlManager.TextView(Resource.Id.txt_cellMap_startTime).SetTextSize(ComplexUnitType.Px, sTypeface.SizeHeight025);

        }

        /// <summary>
        /// Runs on each map-ready callback, and SetData requests one on every bind. The map is
        /// cleared first, so repeated binds leave one copy of the markers and line. An empty
        /// Trip throws at Trip[0].
        /// </summary>
        void IOnMapReadyCallback.OnMapReady(GoogleMap googleMap)
        {
            googleMap.Clear();
            // The start icon is anchored at its centre so it sits on the first point; the end icon
            // keeps the default anchor.
            MarkerOptions start = new MarkerOptions().
                SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.talnotec_triporigin_green_g)).
                Anchor(0.5f, 0.5f);

            MarkerOptions end = new MarkerOptions().
                SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.talnotec_tripdestination_red_p));

            googleMap.AddMarker(start.SetPosition(clsSystem.GetLatLng(TripData.Trip[0])));
            // A one-point trip puts both markers on the same coordinate, because Count - 1 is 0.
            googleMap.AddMarker(end.SetPosition(clsSystem.GetLatLng(TripData.Trip[TripData.Trip.Count - 1])));

            PolylineOptions opt = new PolylineOptions();

            LatLngBounds.Builder builder = new LatLngBounds.Builder();

            // Each point is added to both the line and the bounds, so the camera framing covers
            // the whole route.
            foreach(clsCoord coord in TripData.Trip)
            {
                var latLng = clsSystem.GetLatLng(coord);
                opt.Add(latLng);
                builder.Include(latLng);
            }

            // The colour is cast to int because the line's colour is an Android colour integer.
            opt.InvokeColor((int)sColor.talnotec_mapTripLineGreen);
            opt.InvokeWidth(15);

            googleMap.AddPolyline(opt);

            LatLngBounds bounds = builder.Build();

            // A padding of 0 makes the bounds fill the map edge to edge; the camera is then zoomed
            // out by 0.1 so the end markers are not clipped. The map's size is given from its grid
            // layout, as the callback can come before the map has been laid out.
            CameraUpdate move = CameraUpdateFactory.NewLatLngBounds(bounds, _mapView.LayoutParameters.Width, _mapView.LayoutParameters.Height, 0);
            googleMap.MoveCamera(move);

            // Keeps the centre from the bounds move and lowers its zoom, for example from 14.0 to
            // 13.9.
            CameraUpdate zoom = CameraUpdateFactory.NewLatLngZoom(googleMap.CameraPosition.Target, googleMap.CameraPosition.Zoom - 0.1f);
            googleMap.MoveCamera(zoom);
        }

        public void SetData(cellMapData cellMapData)
        {
            // All four texts come from TripData, the trip given when the holder was built.
            _controlManager.TextView(Resource.Id.txt_cellMap_startTime).Text = TripData.TimestampStart;
            _controlManager.TextView(Resource.Id.txt_cellMap_startLocation).Text = TripData.AddressStart;
            _controlManager.TextView(Resource.Id.txt_cellMap_endLocation).Text = TripData.AddressEnd;
            _controlManager.TextView(Resource.Id.txt_cellMap_duration).Text = TripData.Duration;

            // Requesting the map again makes OnMapReady clear and redraw the route on this bind.
            _mapView.GetMapAsync(this);
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be handed to the Maps API as a Java callback.
    /// </summary>
    public class MyMapCallback : Java.Lang.Object, IOnMapReadyCallback
    {
        /// <summary>
        /// Route points, in drawing order; the first and last entries get the markers.
        /// </summary>
        private List<LatLng> Trip { get; set; } 

        public MyMapCallback(List<LatLng> trip)
        {
            Trip = trip;
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            MarkerOptions start = new MarkerOptions().
                SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.talnotec_triporigin_green_g)).
                Anchor(0.5f, 0.5f);

            MarkerOptions end = new MarkerOptions().
                SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.talnotec_tripdestination_red_p)).
                Anchor(0.5f, 0.5f);

            // Unlike the holder, nothing is cleared first, so the markers and line are added to
            // whatever the map already shows.
            googleMap.AddMarker(start.SetPosition(Trip[0]));
            googleMap.AddMarker(end.SetPosition(Trip[Trip.Count - 1]));

            PolylineOptions opt = new PolylineOptions();

            LatLngBounds.Builder builder = new LatLngBounds.Builder();

            foreach (LatLng coord in Trip)
            {
                opt.Add(coord);
                builder.Include(coord);
            }

            opt.InvokeColor((int)sColor.talnotec_darkGreen);
            opt.InvokeWidth(15);

            googleMap.AddPolyline(opt);

            LatLngBounds bounds = builder.Build();

            // Padding is 15% of the width of 9.2 grid spans; if that width were 1000 pixels, the
            // padding would be 1000 * 15 / 100 = 150.
            var padding = clsSystem.LayoutGrid.widthBySpan(9.2) * 15 / 100;
            
            // This overload takes the map's own size, so it needs the map to have been laid out;
            // the camera move is animated rather than instant.
            CameraUpdate zoom = CameraUpdateFactory.NewLatLngBounds(bounds, padding);
            googleMap.AnimateCamera(zoom);
        }
    }
}
