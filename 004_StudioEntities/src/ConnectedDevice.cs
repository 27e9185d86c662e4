/*
 * Pairs a location id with a device type and a device status.
 */
namespace Studio.Entities
{
    public class ConnectedDevice
    {
        public long LocationId { get; set; }
        public DeviceType DeviceType { get; set; }
        public DeviceStatus Status { get; set; }
    }
}
