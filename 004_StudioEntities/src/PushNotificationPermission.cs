/*
 * Records whether a device allows one push notification type, keyed by device and type, with
 * navigation to the device.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class PushNotificationPermission
    {
        public long DeviceId { get; set; }
        public PushNotificationType PushNotificationType { get; set; }
        public bool IsAllowed { get; set; }

        public virtual Device Device { get; set; }
    }
}
