/*
 * Handles Firebase instance-ID token refreshes and passes the new token to the app's device
 * registration. On each refresh it reads and logs the current token and saves it through
 * DatabaseService, together with the installed package's version name. It then calls
 * DeviceRegistrationService.UpdateDeviceRegistration, after both values are stored.
 */
using Android.App;
using Android.Content.PM;
using Android.Util;
using Firebase.Iid;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.Services;


namespace Sylanex.Mobile.Droid.Plugins
{
    /// <summary>
    /// Filtering on INSTANCE_ID_EVENT is how Firebase sends token-refresh events to this service.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token: " + refreshedToken);
            SendRegistrationToAppServer(refreshedToken);
        }
        void SendRegistrationToAppServer(string token)
        {
            var context = this.ApplicationContext;
            var versionName = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            // The service may run with no activity started, so the store is set up here too.
            Local.DatabaseSetup.Init();
            DatabaseService databaseService = new DatabaseService();
            databaseService.Set(AppProperty.FcmToken, token);
            databaseService.Set(AppProperty.AppVersion, versionName);
            DeviceRegistrationService.UpdateDeviceRegistration();
        }
    }
}
