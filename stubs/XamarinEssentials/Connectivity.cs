// Stand-in for Xamarin.Essentials (Connectivity): network access follows the machine's network
// interfaces unless a test sets HostNetworkAccess, as a user turns the phone's network off or on.
using System.Linq;
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public static class Connectivity
    {
        /// <summary>Host state: null follows the machine's interfaces.</summary>
        public static NetworkAccess? HostNetworkAccess { get; set; }

        /// <summary>
        /// Internet when an interface other than loopback is up, Local when only loopback is,
        /// None otherwise.
        /// </summary>
        public static NetworkAccess NetworkAccess
        {
            get
            {
                if (HostNetworkAccess.HasValue)
                    return HostNetworkAccess.Value;
                try
                {
                    var up = NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up).ToList();
                    if (up.Any(i => i.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                        return NetworkAccess.Internet;
                    return up.Count > 0 ? NetworkAccess.Local : NetworkAccess.None;
                }
                catch (NetworkInformationException)
                {
                    return NetworkAccess.Unknown;
                }
            }
        }
    }
}
