// Stand-in for Google Play services Maps (Android.Gms.Maps.Model): positions, bounds, camera positions,
// marker/polyline/polygon options and the objects a map keeps for them, bitmap descriptors. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace Android.Gms.Maps.Model
{
    /// <summary>A latitude/longitude pair; serializes as {Latitude, Longitude} and binds back through its constructor.</summary>
    [DataContract]
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            // As the Maps API does: latitude is clamped to [-90, 90], longitude wrapped to [-180, 180).
            Latitude = Math.Max(-90.0, Math.Min(90.0, latitude));
            Longitude = (longitude >= -180.0 && longitude < 180.0) ? longitude : ((longitude - 180.0) % 360.0 + 360.0) % 360.0 - 180.0;
        }

        [DataMember] public double Latitude { get; private set; }
        [DataMember] public double Longitude { get; private set; }

        public override bool Equals(object obj) { return obj is LatLng o && o.Latitude == Latitude && o.Longitude == Longitude; }
        public override int GetHashCode() { return Latitude.GetHashCode() ^ (Longitude.GetHashCode() * 31); }
        public override string ToString() { return Latitude.ToString("0.######", CultureInfo.InvariantCulture) + "," + Longitude.ToString("0.######", CultureInfo.InvariantCulture); }
    }

    public sealed class LatLngBounds : Java.Lang.Object
    {
        /// <summary>
        /// No check here, unlike the Maps API, which throws when the southwest latitude is above
        /// the northeast latitude.
        /// </summary>
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }

        public LatLng Center
        {
            get
            {
                double lng = Southwest.Longitude <= Northeast.Longitude
                    ? (Southwest.Longitude + Northeast.Longitude) / 2
                    : (Southwest.Longitude + Northeast.Longitude + 360) / 2;
                return new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, lng);
            }
        }

        public sealed class Builder : Java.Lang.Object
        {
            double _south = double.PositiveInfinity, _north = double.NegativeInfinity, _west = double.NaN, _east = double.NaN;

            public Builder Include(LatLng point)
            {
                _south = Math.Min(_south, point.Latitude);
                _north = Math.Max(_north, point.Latitude);
                double lng = point.Longitude;
                if (double.IsNaN(_west)) { _west = lng; _east = lng; }
                else if (!Contains(lng))
                {
                    // Extends towards the side that gives the smaller box, as the Maps API does.
                    if (((_west - lng + 360) % 360) < ((lng - _east + 360) % 360)) _west = lng; else _east = lng;
                }
                return this;
            }

            bool Contains(double lng) { return _west <= _east ? (_west <= lng && lng <= _east) : (_west <= lng || lng <= _east); }

            public LatLngBounds Build()
            {
                if (double.IsNaN(_west)) throw new InvalidOperationException("no included points");
                return new LatLngBounds(new LatLng(_south, _west), new LatLng(_north, _east));
            }
        }
    }

    public sealed class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }

        /// <summary>Settable here because the app assigns it.</summary>
        public LatLng Target { get; set; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }

        public static Builder InvokeBuilder() { return new Builder(); }

        public sealed class Builder : Java.Lang.Object
        {
            LatLng _target; float _zoom, _tilt, _bearing;
            public Builder Target(LatLng target) { _target = target; return this; }
            public Builder Zoom(float zoom) { _zoom = zoom; return this; }
            public Builder Bearing(float bearing) { _bearing = bearing; return this; }
            public CameraPosition Build() { return new CameraPosition(_target, _zoom, _tilt, _bearing); }
        }
    }

    /// <summary>An icon for a marker: the drawable resource it was made from.</summary>
    public sealed class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId) { ResourceId = resourceId; }
        internal int ResourceId { get; }
        public override string ToString() { return AndroidStandIn.SupportStandIn.DrawableName(ResourceId); }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) { return new BitmapDescriptor(resourceId); }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal LatLng _position; internal string _title; internal BitmapDescriptor _icon; internal float _anchorU = 0.5f, _anchorV = 1f;
        public MarkerOptions SetPosition(LatLng position) { _position = position; return this; }
        public MarkerOptions SetTitle(string title) { _title = title; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor icon) { _icon = icon; return this; }
        public MarkerOptions Anchor(float u, float v) { _anchorU = u; _anchorV = v; return this; }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions o)
        {
            if (o._position == null) throw new ArgumentException("no position set in MarkerOptions");
            Position = o._position; Title = o._title; Icon = o._icon; AnchorU = o._anchorU; AnchorV = o._anchorV;
        }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        internal BitmapDescriptor Icon { get; private set; }
        internal float AnchorU { get; }
        internal float AnchorV { get; }
        public void SetIcon(BitmapDescriptor icon) { Icon = icon; }
    }

    public sealed class PolylineOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> _points = new List<LatLng>(); internal int _color = unchecked((int)0xff000000); internal float _width = 10;
        public PolylineOptions Add(LatLng point) { _points.Add(point); return this; }
        public PolylineOptions InvokeColor(int color) { _color = color; return this; }
        public PolylineOptions InvokeWidth(float width) { _width = width; return this; }
    }

    public sealed class Polyline : Java.Lang.Object
    {
        internal Polyline(PolylineOptions o) { Points = new List<LatLng>(o._points); Color = o._color; Width = o._width; }
        public IList<LatLng> Points { get; }
        public int Color { get; }
        public float Width { get; }
    }

    public sealed class PolygonOptions : Java.Lang.Object
    {
        internal readonly List<LatLng> _points = new List<LatLng>();
        public PolygonOptions Add(LatLng point) { _points.Add(point); return this; }
    }

    public sealed class Polygon : Java.Lang.Object
    {
        internal Polygon(PolygonOptions o) { Points = new List<LatLng>(o._points); }
        public IList<LatLng> Points { get; }
    }
}
