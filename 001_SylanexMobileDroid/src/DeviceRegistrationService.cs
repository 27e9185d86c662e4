using System;
using System.Threading.Tasks;
using Studio.Client.Api;
using Studio.Entities;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.Services;

namespace Sylanex.Mobile.Droid
{
    /// <summary>
    /// Keeps this device's registration on the Studio API in step with its stored push token, the
    /// app's version and the signed-in user. The first registration keeps the DeviceId the server
    /// gives, so later ones edit that device.
    /// </summary>
    public static class DeviceRegistrationService
    {
        public static async Task UpdateDeviceRegistration()
        {
            try
            {
                var database = new DatabaseService();
                IDeviceService deviceService = new DeviceService();
                long.TryParse(database.Get(AppProperty.DeviceId), out long deviceId);
                long.TryParse(database.Get(AppProperty.UserId), out long userId);
                // The running app's version; a token refresh with no app running stored it.
                var version = string.IsNullOrWhiteSpace(App.CurrentAppVersion) ? database.Get(AppProperty.AppVersion) : App.CurrentAppVersion;

                var device = new Device
                {
                    Id = deviceId,
                    UserId = userId > 0 ? userId : (long?)null,
                    Platform = Platform.Android,
                    AppVersion = version,
                    Token = database.Get(AppProperty.FcmToken)
                };
                if (deviceId == 0)
                {
                    var registered = await deviceService.PostDeviceAsync(device);
                    if (registered != null && registered.Id != 0)
                    {
                        database.Set(AppProperty.DeviceId, registered.Id.ToString());
                    }
                }
                else
                {
                    await deviceService.EditDeviceAsync(device);
                }
            }
            catch (Exception)
            {
                // Left for the next launch or token refresh to try again.
            }
        }
    }
}
