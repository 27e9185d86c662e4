/*
 * Android ISmsService registered with the Xamarin.Forms DependencyService; it sends the text
 * through the default SmsManager without sent or delivery callbacks.
 */
using Android.App;
using Android.Telephony;
using Sylanex.Mobile.Standard.SDK.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Sylanex.Mobile.Droid.Plugins.SmsService_Droid))]

namespace Sylanex.Mobile.Droid.Plugins
{
    public class SmsService_Droid : ISmsService
    {
        public void SendSMS(string to, string body) {            
            SmsManager.Default.SendTextMessage(to, null, body, null, null);
        }
    }
}
