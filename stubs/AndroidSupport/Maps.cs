// Stand-in for Google Play services Maps (Android.Gms.Maps): GoogleMap, GoogleMapOptions, UiSettings, CameraUpdate
// and its factory, IOnMapReadyCallback, MapView and SupportMapFragment. A map keeps its markers, polylines,
// polygons, camera, padding and type and draws nothing; its view prints them in the device's screen print.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Util;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public sealed class UiSettings : Java.Lang.Object
    {
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; }
        public bool ScrollGesturesEnabled { get; set; } = true;
        public bool CompassEnabled { get; set; } = true;
    }

    public sealed class GoogleMapOptions : Java.Lang.Object
    {
        internal int _mapType = GoogleMap.MapTypeNormal; internal bool _zoomControls = true, _scroll = true, _compass = true; internal CameraPosition _camera;
        public GoogleMapOptions InvokeMapType(int mapType) { _mapType = mapType; return this; }
        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled) { _zoomControls = enabled; return this; }
        public GoogleMapOptions InvokeScrollGesturesEnabled(bool enabled) { _scroll = enabled; return this; }
        public GoogleMapOptions InvokeCompassEnabled(bool enabled) { _compass = enabled; return this; }
        public GoogleMapOptions InvokeCamera(CameraPosition camera) { _camera = camera; return this; }
    }

    /// <summary>A camera move, applied to a map of a given viewport.</summary>
    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal readonly Func<GoogleMap, CameraPosition> Apply;
        internal CameraUpdate(Func<GoogleMap, CameraPosition> apply) { Apply = apply; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition position)
        {
            var p = new CameraPosition(position.Target, position.Zoom, position.Tilt, position.Bearing);
            return new CameraUpdate(m => p);
        }

        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate(m => new CameraPosition(latLng, zoom, m.Camera.Tilt, m.Camera.Bearing));
        }

        /// <summary>Centres the bounds and picks the largest zoom at which they fit in the viewport less the padding (north up, no tilt).</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            return new CameraUpdate(m =>
            {
                // Unlike the Maps API, which throws when a bounds update with only a padding is
                // applied before the map has been laid out, this stub always takes a viewport size
                // and never refuses the move.
                m.Viewport(out int w, out int h);
                return Fit(bounds, w, h, padding);
            });
        }

        /// <summary>The same within a box of the given size, which the map needs no layout for.</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding)
        {
            return new CameraUpdate(m => Fit(bounds, width, height, padding));
        }

        static CameraPosition Fit(LatLngBounds bounds, int w, int h, int padding)
        {
            float density = AndroidStandIn.Device.Density;
            double tile = 256 * density;
            double availW = Math.Max(1, w - 2 * padding), availH = Math.Max(1, h - 2 * padding);
            double lngSpan = bounds.Northeast.Longitude - bounds.Southwest.Longitude;
            if (lngSpan < 0) lngSpan += 360;
            double ySpan = MercatorY(bounds.Northeast.Latitude) - MercatorY(bounds.Southwest.Latitude);
            double zx = lngSpan > 0 ? Math.Log(availW * 360 / (lngSpan * tile), 2) : GoogleMap.MaxZoom;
            double zy = ySpan > 0 ? Math.Log(availH * 2 * Math.PI / (ySpan * tile), 2) : GoogleMap.MaxZoom;
            float zoom = (float)Math.Max(GoogleMap.MinZoom, Math.Min(GoogleMap.MaxZoom, Math.Min(zx, zy)));
            double centerY = (MercatorY(bounds.Northeast.Latitude) + MercatorY(bounds.Southwest.Latitude)) / 2;
            double centerLat = (2 * Math.Atan(Math.Exp(centerY)) - Math.PI / 2) * 180 / Math.PI;
            return new CameraPosition(new LatLng(centerLat, bounds.Center.Longitude), zoom, 0, 0);
        }

        static double MercatorY(double lat)
        {
            double r = Math.Max(-85.0511, Math.Min(85.0511, lat)) * Math.PI / 180;
            return Math.Log(Math.Tan(Math.PI / 4 + r / 2));
        }
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNone = 0;
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;
        public const int MapTypeTerrain = 3;
        public const int MapTypeHybrid = 4;

        internal const float MinZoom = 2f, MaxZoom = 21f;

        internal readonly List<Marker> Markers = new List<Marker>();
        internal readonly List<Polyline> Polylines = new List<Polyline>();
        internal readonly List<Polygon> Polygons = new List<Polygon>();
        internal CameraPosition Camera = new CameraPosition(new LatLng(0, 0), MinZoom, 0, 0);
        internal int PaddingLeft, PaddingTop, PaddingRight, PaddingBottom;
        internal Android.Views.View Host;

        internal GoogleMap(GoogleMapOptions options)
        {
            UiSettings = new UiSettings();
            if (options == null) return;
            MapType = options._mapType;
            UiSettings.ZoomControlsEnabled = options._zoomControls;
            UiSettings.ScrollGesturesEnabled = options._scroll;
            UiSettings.CompassEnabled = options._compass;
            if (options._camera != null) Camera = Clamp(options._camera);
        }

        public int MapType { get; set; } = MapTypeNormal;
        /// <summary>
        /// Only stored here; the Maps API throws a SecurityException when this is turned on without
        /// location permission, and then shows the location layer.
        /// </summary>
        public bool MyLocationEnabled { get; set; }
        public UiSettings UiSettings { get; }

        /// <summary>A copy of the current camera.</summary>
        public CameraPosition CameraPosition { get { return new CameraPosition(Camera.Target, Camera.Zoom, Camera.Tilt, Camera.Bearing); } }

        public class CameraMoveStartedEventArgs : EventArgs
        {
            public CameraMoveStartedEventArgs(int reason) { Reason = reason; }
            public int Reason { get; }
        }

        public static class OnCameraMoveStartedListener
        {
            public const int ReasonGesture = 1;
            public const int ReasonApiAnimation = 2;
            public const int ReasonDeveloperAnimation = 3;
        }

        public event EventHandler<CameraMoveStartedEventArgs> CameraMoveStarted;

        public Marker AddMarker(MarkerOptions options) { var m = new Marker(options); Markers.Add(m); return m; }
        public Polyline AddPolyline(PolylineOptions options) { var p = new Polyline(options); Polylines.Add(p); return p; }
        public Polygon AddPolygon(PolygonOptions options) { var p = new Polygon(options); Polygons.Add(p); return p; }

        public void Clear() { Markers.Clear(); Polylines.Clear(); Polygons.Clear(); }

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }

        public void MoveCamera(CameraUpdate update) { Move(update, OnCameraMoveStartedListener.ReasonDeveloperAnimation); }

        /// <summary>No frames to show: the camera lands on the target at once.</summary>
        public void AnimateCamera(CameraUpdate update) { Move(update, OnCameraMoveStartedListener.ReasonDeveloperAnimation); }

        void Move(CameraUpdate update, int reason)
        {
            CameraMoveStarted?.Invoke(this, new CameraMoveStartedEventArgs(reason));
            Camera = Clamp(update.Apply(this));
        }

        static CameraPosition Clamp(CameraPosition p)
        {
            return new CameraPosition(p.Target ?? new LatLng(0, 0), Math.Max(MinZoom, Math.Min(MaxZoom, p.Zoom)), p.Tilt, ((p.Bearing % 360) + 360) % 360);
        }

        /// <summary>The viewport in pixels: the map view's size less the padding (the screen when the view has no size).</summary>
        internal void Viewport(out int width, out int height)
        {
            AndroidStandIn.SupportStandIn.ViewSize(Host, out width, out height);
            width = Math.Max(1, width - PaddingLeft - PaddingRight);
            height = Math.Max(1, height - PaddingTop - PaddingBottom);
        }

        internal void PostMapReady(IOnMapReadyCallback callback)
        {
            if (callback == null) throw new ArgumentNullException(nameof(callback));
            // This stub does not check the calling thread, while the Maps API requires GetMapAsync
            // to be called on the main thread.
            new Handler(Looper.MainLooper).Post(() => callback.OnMapReady(this));
        }

        static string TypeName(int t)
        {
            switch (t) { case MapTypeNone: return "none"; case MapTypeNormal: return "normal"; case MapTypeSatellite: return "satellite"; case MapTypeTerrain: return "terrain"; case MapTypeHybrid: return "hybrid"; default: return t.ToString(); }
        }

        internal string Describe()
        {
            var inv = CultureInfo.InvariantCulture;
            var sb = new StringBuilder();
            sb.Append("map ").Append(TypeName(MapType));
            sb.Append(" camera ").Append(Camera.Target).Append(" zoom ").Append(Camera.Zoom.ToString("0.##", inv));
            if (Camera.Bearing != 0) sb.Append(" bearing ").Append(Camera.Bearing.ToString("0.##", inv));
            sb.Append(" markers [");
            // Identical markers (the same one added again) are printed once with their count.
            sb.Append(string.Join("; ", Markers.Select(m => (m.Icon != null ? m.Icon + " " : "") + m.Position + (m.Title != null ? " \"" + m.Title + "\"" : ""))
                .GroupBy(x => x).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key)));
            sb.Append("]");
            if (Polylines.Count > 0) sb.Append(" polylines ").Append(Polylines.Count).Append(" (").Append(string.Join(",", Polylines.Select(p => p.Points.Count + "pts").Distinct())).Append(")");
            if (Polygons.Count > 0) sb.Append(" polygons ").Append(string.Join(",", Polygons.Select(p => p.Points.Count + "pts")));
            return sb.ToString();
        }
    }

    /// <summary>A view showing a GoogleMap; it keeps the map and prints it.</summary>
    public class MapView : Android.Widget.FrameLayout
    {
        internal GoogleMap Map;

        public MapView(Context context) : this(context, (GoogleMapOptions)null) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { Map = new GoogleMap(null) { Host = this }; }
        public MapView(Context context, GoogleMapOptions options) : base(context) { Map = new GoogleMap(options) { Host = this }; }
        internal MapView(Context context, GoogleMap map) : base(context) { Map = map; map.Host = this; }

        /// <summary>
        /// Empty in this stub, which builds the map with the view; with the Maps API the host must
        /// forward OnCreate and the other lifecycle calls to the view before it shows a map.
        /// </summary>
        public void OnCreate(Bundle savedInstanceState) { }

        /// <summary>OnMapReady runs later on the UI thread, as on a phone.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback) { Map.PostMapReady(callback); }

        public override string DescribeState() { return Map.Describe(); }
    }

    /// <summary>A fragment whose view is a MapView; the map exists from the start, its view when the fragment is added.</summary>
    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        readonly GoogleMap _map;

        public SupportMapFragment() : this(null) { }
        SupportMapFragment(GoogleMapOptions options) { _map = new GoogleMap(options); }

        public static SupportMapFragment NewInstance(GoogleMapOptions options) { return new SupportMapFragment(options); }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            return new MapView(inflater.Context, _map);
        }

        public void GetMapAsync(IOnMapReadyCallback callback) { _map.PostMapReady(callback); }
    }
}
