// Stand-in for Google Play services Location and Common (Android.Gms.Location: LocationServices,
// FusedLocationProviderClient; Android.Gms.Common: GoogleApiAvailability, ConnectionResult).
using System.Threading.Tasks;
using Android.Content;

namespace Android.Gms.Location
{
    public static class LocationServices
    {
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Android.App.Activity activity) { return new FusedLocationProviderClient(activity); }
    }

    public class FusedLocationProviderClient : Java.Lang.Object
    {
        readonly Context _context;
        internal FusedLocationProviderClient(Context context) { _context = context; }

        /// <summary>The device's last known location, or null when it has none; the result arrives on the UI thread, as Play services reports it.</summary>
        public Task<Android.Locations.Location> GetLastLocationAsync()
        {
            var result = new TaskCompletionSource<Android.Locations.Location>();
            System.Action complete = () =>
            {
                var fix = AndroidStandIn.Device.Location;
                if (fix == null) { result.SetResult(null); return; }
                result.SetResult(new Android.Locations.Location("fused")
                {
                    Latitude = fix[0],
                    Longitude = fix[1],
                    Time = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                });
            };
            if (AndroidStandIn.MainThread.Thread == null) complete();
            else AndroidStandIn.MainThread.Post(complete);
            return result.Task;
        }
    }
}

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>The device stand-in carries these Play services stand-ins, so they are present.</summary>
        public int IsGooglePlayServicesAvailable(Context context) { return ConnectionResult.Success; }
    }
}
