/*
 * Creates and edits device records, including the user id and push permission. The device
 * arguments are typed object, so DeviceRegistrationService passes its Device.
 */
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IDeviceService
    {
        Task<Device> PostDeviceAsync(object device);
        Task<Device> EditDeviceAsync(object device);
        Task<PushNotificationPermission> EditAllowPushNotification(PushNotificationPermission permission);
        Task<Device> EditDeviceUserId(object device);
    }
}
