/*
 * Registers and updates device records and push-notification permission. Device bodies are typed
 * object, so whatever the caller passes is serialized as JSON. Creating uses POST and editing uses
 * PUT on the same Device resource, while the user-id change has its own EditDeviceUserId route.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class DeviceService : BaseService, IDeviceService
	{
        public async Task<Device> PostDeviceAsync(object device)
        {
            return await Request<Device>("Device", HttpMethod.Post, device);
        }
        
        public async Task<Device> EditDeviceAsync(object device)
        {
            return await Request<Device>("Device", HttpMethod.Put, device);
        }

        public async Task<PushNotificationPermission> EditAllowPushNotification(PushNotificationPermission permission)
        {
            return await Request<PushNotificationPermission>("PushNotificationPermission", HttpMethod.Put, permission);
        }

        public async Task<Device> EditDeviceUserId(object device)
        {
            return await Request<Device>("EditDeviceUserId", HttpMethod.Put, device);
        }
	}
}
