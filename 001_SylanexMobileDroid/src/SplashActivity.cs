/*
 * Launcher activity with the splash theme that starts MainActivity at once and, when it was opened
 * by a notification tap, passes on that notification's extras. Because NoHistory is set, the
 * splash activity is left off the back stack once MainActivity starts, so pressing Back does not
 * return to it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Studio.Entities;
using Xamarin.Essentials;

namespace Sylanex.Mobile.Droid
{
    [Activity(MainLauncher = true, NoHistory = true, Icon = "@drawable/icon", ConfigurationChanges = ConfigChanges.ScreenLayout | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Splash")]
    public class SplashActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			Intent intent = new Intent(this, typeof(MainActivity));

            // The keys "type", "notificationValue" and "notificationId" are the same
            // keys the messaging service writes.
            var type = Intent.GetStringExtra("type");
            var parseOutcome = System.Enum.TryParse<PushNotificationType>(type, out var pushNotificationType);
            var notificationValue = Intent.GetStringExtra("notificationValue");
            var notificationId = Intent.GetStringExtra("notificationId");
            // Extras are passed on only when the type parses and notificationId is not blank. A
            // launch from the home icon has neither, so MainActivity then starts with no extras.
            if (parseOutcome && !string.IsNullOrWhiteSpace(notificationId))
            {
                intent.PutExtra(nameof(type), pushNotificationType.ToString());
                intent.PutExtra(nameof(notificationValue), notificationValue);
                intent.PutExtra(nameof(notificationId), notificationId);
            }
            try
            {
                StartActivity(intent);
            }
            catch (System.Exception)
            {
            }
        }
	}
}
