using Android.App;
using Android.Telephony;
using Sylanex.Mobile.Standard.SDK.Services;

namespace Sylanex.Mobile.Droid.Plugins
{
    public class SmsService_Droid : ISmsService
    {
        public void SendSMS(string to, string body) {            
            // Null intents mean no sent or delivery status comes back.
            SmsManager.Default.SendTextMessage(to, null, body, null, null);
        }
    }
}
