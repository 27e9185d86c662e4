/*
 * Runs the app's Android head on the test phone against a local server, driving it the way the
 * platform would: launching activities with intents, feeding push messages to the messaging
 * service, tapping posted notifications and refreshing the push token. Helpers read back what the
 * user would see through the navigator's current view model and the notification manager, and what
 * the server recorded through its store. Much of this finishes in background work, so tests wait
 * with WaitFor or Settle before asserting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Widget;
using Autofac;
using Firebase.Iid;
using Firebase.Messaging;
using Studio.Entities;
using StudioApi;
using Sylanex.Mobile.Droid;
using Sylanex.Mobile.Droid.Plugins;
using Sylanex.Mobile.Standard.Layouts.MasterDetail;
using Sylanex.Mobile.Standard.SDK.Controls;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.Services;
using Sylanex.Mobile.Standard.ViewModels;
using Xamarin.Forms.Platform.Android;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using Xunit;
using XColor = Xamarin.Forms.Color;

namespace Studio.Tests
{
    /// <summary>The Android head on the stand-in phone, against the stand-in Studio API.</summary>
    public class DroidTests : PhoneTests
    {
        /// <summary>A notification tapped while MainActivity is on top.</summary>
        static void Tap(string type, string value, string id)
        {
            // The extras use the keys MainActivity dispatches on; starting it while it is on top
            // delivers the intent to the running activity, and the warm-tap test checks that no
            // second activity appears.
            var intent = new Intent(Application.Context, typeof(MainActivity));
            intent.PutExtra("type", type);
            intent.PutExtra("notificationValue", value);
            intent.PutExtra("notificationId", id);
            Phone.StartActivity(intent);
        }

        static void Receive(params (string key, string value)[] data)
        {
            // Hands the pairs to the messaging service as one incoming message; a repeated key
            // would make ToDictionary throw.
            new MyFirebaseMessagingService().OnMessageReceived(new RemoteMessage(data.ToDictionary(d => d.key, d => d.value)));
        }

        static Notification Posted(int id)
        {
            // Returns null when no active notification has this id, which tests use to show that a
            // message posted nothing.
            var manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            return manager.GetActiveNotifications().SingleOrDefault(n => n.Id == id)?.Notification;
        }

        /// <summary>
        /// The view model the navigator currently has on screen, resolved from the app's static
        /// container.
        /// </summary>
        static ViewModelBase Shown() => CoreAutofacBootstrapper.Container.Resolve<INavigator>().GetCurrentViewModel();

        T Server<T>(Func<StudioStore, T> read)
        {
            // Reads take the store's lock, so they do not see it in the middle of a change made by
            // code that holds the same lock.
            lock (server.Store) return read(server.Store);
        }

        /// <summary>
        /// A tap counts as reported once the server holds a metric with its notification id.
        /// </summary>
        bool Reported(long notificationId) => Server(s => s.Metrics.Any(m => m.NotificationId == notificationId));

        [Fact]
        public void D1_LaunchShowsTheFirstPageJoinsTopicsStoresTheTokenAndRegistersTheDevice()
        {
            // A launch goes through SplashActivity, which hands over to MainActivity and leaves
            // only that activity running.
            Start(typeof(SplashActivity));
            Assert.IsType<MainActivity>(Assert.Single(Phone.Activities));
            Assert.IsType<WelcomeViewModel>(Shown());
            // Signed out, the app joins only the subdomain topic and stores the first push token.
            Assert.Equal(new[] { "bririvex" }, FirebaseMessaging.Instance.Topics);
            Assert.Equal("token-1", new DatabaseService().Get(AppProperty.FcmToken));

            // Signed in: the launch's profile refresh stores Ana's location, whose topic the next
            // launch joins too; the device is registered.
            StoreSession();
            // A signed-in launch shows RootPage instead of the welcome page.
            Assert.IsType<RootPage>(Start(typeof(SplashActivity)).MainPage);
            Start(typeof(SplashActivity));
            Assert.Equal(new[] { "bririvex", "location-12" }, FirebaseMessaging.Instance.Topics);
            // Registration runs in the background, so the test waits before reading the server's
            // single device.
            Settle();
            var device = Server(s => s.Devices.Single());
            // The stored DeviceId must match the server record, which holds the first token, app
            // version 2.0, user 1 and the Android platform.
            Assert.Equal((device.Id.ToString(), "token-1", "2.0", 1L, true),
                (new DatabaseService().Get(AppProperty.DeviceId), device.Token, device.AppVersion, device.UserId, device.Platform == Studio.Entities.Platform.Android));
        }

        [Fact]
        public void D2_ColdTapThroughTheSplashOpensTheRatingWithItsTransaction()
        {
            StoreSession();
            // The extras given to the splash launch are passed on, so the rating page opens for
            // transaction 1001 and the tap with id 7 is reported.
            Start(typeof(SplashActivity), ("type", PushNotificationType.RateItemFromTransaction.ToString()), ("notificationValue", "1001"), ("notificationId", "7"));
            WaitFor(() => (Shown() as RatingViewModel)?.Transaction?.Id == 1001);
            WaitFor(() => Reported(7));
            // The loading dialog shown while the transaction loads must be closed afterwards.
            Assert.False(UserDialogs.IsLoading);

            // A value that is no transaction id still opens the page, without a transaction, and
            // takes the loading down.
            foreach (var type in new[] { "RateItemFromTransaction", "TransactionRefunded" })
            {
                Start(typeof(SplashActivity), ("type", type), ("notificationValue", "abc"), ("notificationId", "8"));
                // Each type opens its own page; Settle lets pending work finish before the loading
                // check.
                WaitFor(() => Shown() is RatingViewModel || Shown() is TransactionHistoryDetailViewModel);
                Settle();
                Assert.False(UserDialogs.IsLoading);
            }
        }

        [Fact]
        public void D2_WarmTapArrivesInOnNewIntentAndDispatchesOnItsType()
        {
            StoreSession();
            Start(typeof(SplashActivity));
            // Kept to show that later taps reach this same activity instead of starting another.
            var main = Phone.Top;
            var payment = Assert.IsType<PaymentViewModel>(Shown());
            // Filled fields let the CreditReload tap show that it clears the payment page.
            payment.Barcode = "0042";
            payment.Total = "7.50";

            Tap("CreditReload", null, "16");
            Assert.Same(main, Assert.Single(Phone.Activities));
            Assert.Equal(("", ""), (payment.Barcode, payment.Total));
            Tap("Text", null, "11");
            Tap("DepositNotification", null, "12");
            Tap("Restock", null, "13");
            Tap("Browser", "http://127.0.0.1/offers", "15");
            // A numeric type and an unknown name dispatch to nothing and are not reported.
            Tap("99", null, "17");
            Tap("Unknown", null, "18");
            Tap("TransactionRefunded", "1001", "14");

            WaitFor(() => (Shown() as TransactionHistoryDetailViewModel)?.Transaction?.Id == 1001);
            // Every recognised tap, ids 11 to 16, is reported, and the browser tap opens its URL.
            WaitFor(() => new long[] { 11, 12, 13, 14, 15, 16 }.All(Reported));
            WaitFor(() => Xamarin.Forms.Forms.OpenedUris.Contains("http://127.0.0.1/offers"));
            Assert.False(Reported(17) || Reported(18));
        }

        [Fact]
        public void D3_PushMessageGivesANotificationWhoseTapOpensTheApp()
        {
            StoreSession();
            // The app has not started: the tap goes through the splash.
            Receive(("type", "BasicText"), ("notificationId", "21"), ("title", "Hello"), ("body", "Fresh salads today"));
            var text = Posted(21);
            Assert.Equal(("Hello", "Fresh salads today", typeof(SplashActivity)),
                (text.Extras.GetString(Notification.ExtraTitle), text.Extras.GetString(Notification.ExtraText), text.ContentIntent.Intent.Component));
            // Sending the content intent acts as the user's tap.
            text.ContentIntent.Send();
            Assert.IsType<MainActivity>(Phone.Top);
            WaitFor(() => Reported(21));

            // Started: each type's notification opens MainActivity with the type it dispatches on.
            var payment = (PaymentViewModel)Shown();
            payment.Barcode = "0042";
            Receive(("type", "RateItemFromTransaction"), ("notificationId", "22"), ("notificationValue", "1001"));
            Receive(("type", "RefillMobileService"), ("notificationId", "23"), ("title", "Restocked"), ("body", "Snacks are back"));
            Receive(("type", "BrowserUrl"), ("notificationId", "24"), ("title", "Offer"), ("body", "Half price"), ("notificationValue", "http://127.0.0.1/o"));
            Receive(("type", "TransactionRefunded"), ("notificationId", "25"), ("title", "Refund"), ("body", "Done"), ("notificationValue", "1001"));
            Receive(("type", "DisplayInInbox"), ("notificationId", "26"), ("title", "Inbox"), ("body", "A message"));
            Receive(("type", "ReloadCreditAmount"), ("notificationId", "27"));
            Receive(("type", "Unknown"), ("notificationId", "28"));
            // Incoming types map to the types MainActivity dispatches on; for example,
            // RateItemFromTransaction becomes FoodRating.
            var expected = new Dictionary<int, PushNotificationType>
            {
                [22] = PushNotificationType.FoodRating, [23] = PushNotificationType.Restock, [24] = PushNotificationType.Browser,
                [25] = PushNotificationType.TransactionRefund, [26] = PushNotificationType.Text
            };
            foreach (var (id, type) in expected)
            {
                var intent = Posted(id).ContentIntent.Intent;
                Assert.Equal((typeof(MainActivity), type), (intent.Component, Enum.Parse<PushNotificationType>(intent.GetStringExtra("type"))));
            }
            // The rating notification uses a fixed title and text instead of fields from the
            // message, and it carries the transaction id.
            Assert.Equal(("LeanBox", "Give feedback on your purchase", "1001"),
                (Posted(22).Extras.GetString(Notification.ExtraTitle), Posted(22).Extras.GetString(Notification.ExtraText), Posted(22).ContentIntent.Intent.GetStringExtra("notificationValue")));
            // ReloadCreditAmount and unknown types post no notification.
            Assert.Null(Posted(27));
            Assert.Null(Posted(28));
            Assert.Equal("", payment.Barcode);

            // Tapping the rating notification in a started app opens the rating page for its
            // transaction.
            Posted(22).ContentIntent.Send();
            WaitFor(() => (Shown() as RatingViewModel)?.Transaction?.Id == 1001);
        }

        [Fact]
        public void D4_TokenRefreshStoresTokenAndVersionAndUpdatesTheRegistration()
        {
            StoreSession();
            // Refreshed in a process where no activity has started: kept for the next launch.
            Sylanex.Mobile.Standard.App.DbPath = null;
            FirebaseInstanceId.Instance.Token = "token-2";
            // The refresh stores the new token and the app version for the next launch to register
            // with.
            new MyFirebaseIIDService().OnTokenRefresh();
            var database = new DatabaseService();
            Assert.Equal(("token-2", "2.0"), (database.Get(AppProperty.FcmToken), database.Get(AppProperty.AppVersion)));
            Start(typeof(SplashActivity));
            // The launch registers the device; the test waits for a DeviceId to be stored.
            WaitFor(() => database.Get(AppProperty.DeviceId) != "");
            Assert.Equal("token-2", Server(s => s.Devices.Single().Token));

            FirebaseInstanceId.Instance.Token = "token-3";
            // A refresh while the app runs updates the token on the same server device, so the
            // stored DeviceId still matches it.
            new MyFirebaseIIDService().OnTokenRefresh();
            Assert.Equal("token-3", database.Get(AppProperty.FcmToken));
            WaitFor(() => Server(s => s.Devices.Single().Token) == "token-3");
            Assert.Equal(database.Get(AppProperty.DeviceId), Server(s => s.Devices.Single().Id.ToString()));
        }

        [Fact]
        public void D6_LineEntryGetsItsAccentUnderlineAndTheUnderlineEffectComesAndGoes()
        {
            Start(typeof(SplashActivity));
            var accent = XColor.FromHex("#EE3124");
            // Renders a LineEntry directly to get its native EditText.
            var entry = (EditText)Platform.CreateRendererWithContext(new LineEntry { UnderLineColor = accent }, Phone.Top).View;
            // The background is a gradient of 22 colour bands, 21 transparent and the last one the
            // accent, so only the final band shows the colour.
            var bands = ((GradientDrawable)entry.Background).GetColors();
            Assert.Equal(22, bands.Length);
            Assert.Equal((int)accent.ToAndroid(), bands[21]);
            Assert.All(bands.Take(21), band => Assert.Equal((int)XColor.Transparent.ToAndroid(), band));

            var label = new Xamarin.Forms.Label { Text = "Terms" };
            // The effect is looked up by its registered name; adding it must set the underline
            // paint flag and removing it must clear the flag again.
            var underline = Xamarin.Forms.Effect.Resolve("SylanexApp.UnderlineEffect");
            label.Effects.Add(underline);
            var text = (TextView)Platform.CreateRendererWithContext(label, Phone.Top).View;
            Assert.True(text.PaintFlags.HasFlag(PaintFlags.UnderlineText));
            label.Effects.Remove(underline);
            Assert.False(text.PaintFlags.HasFlag(PaintFlags.UnderlineText));
        }
    }
}
