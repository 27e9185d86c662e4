// Stand-in for Xam.Plugin.DeviceInfo: the device platform is host state, Android by default; a test
// may set it.
namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform
    {
        Unknown,
        iOS,
        Android
    }

    public class DeviceInfo
    {
        public Platform Platform { get; set; } = Platform.Android;
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static Abstractions.DeviceInfo Current { get; } = new Abstractions.DeviceInfo();
    }
}
