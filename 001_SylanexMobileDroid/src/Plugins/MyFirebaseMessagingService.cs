/*
 * Turns incoming Firebase data messages into Android notifications. OnMessageReceived parses the
 * "type" entry into a PushNotificationType and sends the message to one Send method for that type.
 * Each of these methods builds a PendingIntent with GetIntent and posts it with BuildNotification,
 * and both are keyed by the message's notificationId. GetIntent opens MainActivity when the shared
 * App is running and SplashActivity otherwise, and it carries the id, the type and any extras so
 * the launched activity can act on the tap. The refund and credit-reload types also reset the
 * PaymentViewModel, if it is the current screen, through the Autofac container.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;
using Autofac;
using Firebase.Messaging;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Sylanex.Mobile.Standard.ViewModels;
using Studio.Entities;
using System;

namespace Sylanex.Mobile.Droid.Plugins
{
    /// <summary>
    /// Filtering on MESSAGING_EVENT is how Firebase sends incoming messages to this service.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        // Used as both the channel id and its user-visible name.
        public const string URGENT_CHANNEL = "Urgent";

        public override void OnMessageReceived(RemoteMessage message)
        {
            // This lookup and those in each case below expect their keys to be present in the
            // message payload.
            var pushNotificationType = message.Data["type"];
            // An unknown name makes the parse fail and the message is dropped without a
            // notification; a numeric string such as "99" parses, but it matches no case below, so
            // nothing is shown either.
            var parseOutcome = System.Enum.TryParse<PushNotificationType>(pushNotificationType, out var notificationType);
            if (parseOutcome)
            {
                switch (notificationType)
                {
                    case PushNotificationType.BasicText:
                        SendNotificationText(message.Data["notificationId"], message.Data["title"], message.Data["body"]);
                        break;
                    case PushNotificationType.RateItemFromTransaction:
                        var transactionId = message.Data["notificationValue"];
                        SendNotificationRateProduct(message.Data["notificationId"], transactionId);
                        break;
                    case PushNotificationType.RefillMobileService:
                        SendNotificationServiceRefill(message.Data["notificationId"], message.Data["title"], message.Data["body"]);
                        break;
                    case PushNotificationType.ReloadCreditAmount:
                        // Credit reload only resets the payment screen and posts no notification.
                        SendNotificationReloadCreditAmount(message.Data["notificationId"]);
                        break;
                    case PushNotificationType.BrowserUrl:
                        var url = message.Data["notificationValue"];
                        SendNotificationBrowser(message.Data["notificationId"], message.Data["title"], message.Data["body"], url);
                        break;
                        
                    case PushNotificationType.TransactionRefunded:
                        SendNotificationTransactionRefunded(message.Data["notificationId"], message.Data["notificationValue"], message.Data["title"], message.Data["body"]);
                        break;
                    // DisplayInInbox is shown the same way as BasicText, and its tap intent
                    // carries BasicText as the type because SendNotificationText always passes
                    // that type.
                    case PushNotificationType.DisplayInInbox:
                        SendNotificationText(message.Data["notificationId"], message.Data["title"], message.Data["body"]);
                        break;
                }
            }
        }

        PendingIntent GetIntent(PendingIntentFlags flags, string notificationId, PushNotificationType type, params (string key, string value)[] extras)
        {
            Intent intent;
            // Any exception while reading the shared App state is treated like an app that has not
            // started, so the tap goes through SplashActivity.
            try
            {
                if (App.instance != null && App.IsAppStarted)
                {
                    intent = new Intent(this, typeof(MainActivity));
                }
                else
                {
                    intent = new Intent(this, typeof(SplashActivity));
                }
            }
            catch (Exception)
            {
                intent = new Intent(this, typeof(SplashActivity));
            }

            // If the target activity is already in the task, ClearTop finishes the activities
            // above it instead of stacking a new copy on top.
            intent.AddFlags(ActivityFlags.ClearTop);
            if (extras != null)
            {
                foreach (var (key, value) in extras)
                {
                    intent.PutExtra(key, value);
                }
            }
            // nameof gives the literal keys "notificationId" and "type", which SplashActivity
            // reads. They are written after the extras, so they replace any extra with the same
            // key.
            intent.PutExtra(nameof(notificationId), notificationId);
            intent.PutExtra(nameof(type), type.ToString());

            // Extras are ignored when PendingIntents are matched, so the notification's id is the
            // request code: each notification keeps its own PendingIntent, and the flags decide
            // whether one for the same id is replaced, updated or single-use.
            int.TryParse(notificationId, out int requestCode);
            // A missing or non-numeric id leaves requestCode at 0, so ids such as "abc" and "xyz"
            // share one PendingIntent slot.
            return PendingIntent.GetActivity(this, requestCode, intent, flags);
        }

        void BuildNotification(PendingIntent intent, string notificationId, string title = null, string body = null)
        {
            // Notification channels exist only from Android 8.0 (API 26). Creating a channel again
            // with the same id does not make a duplicate, so this can run for every notification.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                var notificationManager = (NotificationManager)GetSystemService(NotificationService);

                var channel = new NotificationChannel(
                    URGENT_CHANNEL,
                    URGENT_CHANNEL, NotificationImportance.Max);
                channel.EnableVibration(false);
                channel.LockscreenVisibility = NotificationVisibility.Public;
                notificationManager.CreateNotificationChannel(channel);
            }
            // On versions before 8.0 the builder ignores the channel id.
            var notificationBuilder = new NotificationCompat.Builder(this, URGENT_CHANNEL)
               .SetSmallIcon(Resource.Drawable.fcm_default_icon_notification) // your icon
               .SetColor(Color.ParseColor("#EE3124"))
               .SetAutoCancel(true)
               .SetContentIntent(intent);

            // Title and body are optional, and a null value leaves that line out of the
            // notification.
            if (title != null)
            {
                notificationBuilder.SetContentTitle(title);
            }

            if (body != null)
            {
                notificationBuilder.SetContentText(body);
            }

            // A non-numeric id becomes 0, so such notifications replace one another. A repeated
            // numeric id replaces the earlier notification that has the same id.
            int.TryParse(notificationId, out int notificationIdInt);

            var notificationManagerCompat = NotificationManagerCompat.From(this);
            notificationManagerCompat.Notify(notificationIdInt, notificationBuilder.Build());
        }

        private void SendNotificationText(string notificationId, string title, string body)
        {
            // OneShot allows this tap intent to be sent only once.
            var pendingIntent = GetIntent(PendingIntentFlags.OneShot, notificationId, PushNotificationType.BasicText);
            // Build notification
            BuildNotification(pendingIntent, notificationId, title, body);
        }

        private void SendNotificationRateProduct(string notificationId, string transactionId)
        {
            // CancelCurrent cancels any earlier PendingIntent with the same request code before
            // the new one is made, so the newest transactionId extra is the one delivered.
            var pendingIntent = GetIntent(PendingIntentFlags.CancelCurrent | PendingIntentFlags.UpdateCurrent,
                                          notificationId,
                                          PushNotificationType.RateItemFromTransaction,
                                          ("notificationValue", transactionId));
            // Build notification
            BuildNotification(pendingIntent, notificationId, "LeanBox", "Give feedback on your purchase");
        }

        private void SendNotificationTransactionRefunded(string notificationId, string transactionId, string title, string message)
        {
            try
            {
                // The open payment screen is reset before the notification is built. Any failure
                // to resolve or reset is swallowed, so the notification is still posted.
                var navigator = CoreAutofacBootstrapper.Container.Resolve<INavigator>();
                var currentViewModel = navigator.GetCurrentViewModel();
                if (currentViewModel is PaymentViewModel)
                {
                    (currentViewModel as PaymentViewModel).ResetBarcodeAndTotal();
                }
            }
            catch (System.Exception)
            {

            }

            var pendingIntent = GetIntent(PendingIntentFlags.CancelCurrent | PendingIntentFlags.UpdateCurrent,
                                          notificationId,
                                          PushNotificationType.TransactionRefunded,
                                          ("notificationValue", transactionId));
            // Build notification
            BuildNotification(pendingIntent, notificationId, title, message);
        }

        private void SendNotificationReloadCreditAmount(string notificationId)
        {
            try
            {
                var navigator = CoreAutofacBootstrapper.Container.Resolve<INavigator>();
                var currentViewModel = navigator.GetCurrentViewModel();
                if (currentViewModel is PaymentViewModel)
                {
                    (currentViewModel as PaymentViewModel).ResetBarcodeAndTotal();
                }
            }
            catch (Exception)
            {
            }            
        }

        private void SendNotificationServiceRefill(string notificationId, string title, string body)
        {
            var pendingIntent = GetIntent(PendingIntentFlags.CancelCurrent | PendingIntentFlags.UpdateCurrent, notificationId, PushNotificationType.RefillMobileService);
            // Build notification
            BuildNotification(pendingIntent, notificationId, title, body);
        }

        private void SendNotificationBrowser(string notificationId, string title, string message, string url)
        {
            // The URL only travels as the notificationValue extra; nothing here opens it.
            var pendingIntent = GetIntent(PendingIntentFlags.CancelCurrent | PendingIntentFlags.UpdateCurrent, notificationId, PushNotificationType.BrowserUrl, ("notificationValue", url));
            // Build notification
            BuildNotification(pendingIntent, notificationId, title, message);
        }
    }
}
