/*
 * Requires a location, device type and status for a connected device.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class ConnectedDeviceMetadata
    {
        /// <summary>
        /// Nullable so an unset value stays null and Required can reject it; the two properties
        /// below work the same way.
        /// </summary>
        [Required(ErrorMessage = "LocationId is required")]
        public long? LocationId { get; set; }

        [Required(ErrorMessage = "DeviceType is required")]
        public DeviceType? DeviceType { get; set; }

        [Required(ErrorMessage = "Status is required")]
        public DeviceStatus? Status { get; set; }
    }
}
