// Stand-in for Google Play services' Android.Gms.Common: whether the phone has Play services.
using Android.Content;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>Host state: Play services are on the phone (as on most phones) unless the host removes them.</summary>
        public bool Installed { get; set; } = true;

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return Installed ? ConnectionResult.Success : ConnectionResult.ServiceMissing;
        }
    }
}
