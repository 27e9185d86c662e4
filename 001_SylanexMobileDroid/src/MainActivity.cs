/*
 * Starts the Xamarin.Forms app on Android, registers the device with Firebase Cloud Messaging
 * topics and stores its token, and acts on the push notification that opened or resumed the
 * activity. OnCreate initialises the UI libraries, loads the App, subscribes to topics, and then
 * dispatches any notification extras in the launching intent. OnNewIntent runs the same dispatch
 * when the activity is already on top. Each notification type maps to a private handler. Every
 * handler reports the tap through IPushNotificationService.EditMetricAsync and swallows its own
 * exceptions. Handlers that open a page or a URL do that work on the thread pool, resolving
 * services from CoreAutofacBootstrapper.Container, so nothing blocks the caller.
 */
using System;
using System.Threading.Tasks;
using System.Net.Cache;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Gms.Common;
using Android.Util;
using Autofac;
using Sylanex.Mobile.Droid.Local;
using Plugin.CurrentActivity;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.ViewModels;
using Firebase.Iid;
using Firebase.Messaging;
using Studio.Client.Api;
using Xamarin.Forms;
using Studio.Entities;
using Acr.UserDialogs;
using Sylanex.Mobile.Standard.SDK.Services;
using Android.Views;

namespace Sylanex.Mobile.Droid
{
    /// <summary>
    /// ConfigurationChanges makes Android pass screen size and orientation changes to the running
    /// activity instead of recreating it. SingleTop means a new intent aimed at this activity while
    /// it is on top arrives in OnNewIntent rather than starting a second instance.
    /// </summary>
    [Activity(Label = "Sylanex.Mobile", Icon = "@drawable/icon", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Internal static readonly, so other classes in this assembly can read it through
        /// MainActivity, and it is fixed once the type is initialised.
        /// </summary>
        internal static readonly string CHANNEL_ID = "Bririvex Notifications";
        internal static readonly int NOTIFICATION_ID = 100;

        /// <summary>
        /// With LaunchMode.SingleTop, tapping a notification while this activity is on top delivers
        /// the intent here. The dispatch below mirrors the one at the end of OnCreate, so a change
        /// to the type-to-handler mapping must be made in both places.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            if (intent.HasExtra("type"))
            {
                string notificationTypeString = intent.GetStringExtra("type");
                PushNotificationType notificationType;
                // Enum.TryParse accepts a member name such as "RateProduct" and also a numeric
                // string. A number that matches no member still parses as true and then falls to
                // the default case, which does nothing. A null or unknown name gives false, and
                // nothing is dispatched.
                bool isID = Enum.TryParse(notificationTypeString, out notificationType);
                string notificationValue = intent.GetStringExtra("notificationValue");
                string notificationId = intent.GetStringExtra("notificationId");

                if (isID)
                {
                    switch (notificationType)
                    {
                        case PushNotificationType.Text:
                            SendNotificationText(notificationId);
                            break;
                        case PushNotificationType.RateProduct:
                            SendNotificationRateProduct(notificationId, notificationValue);
                            break;
                        case PushNotificationType.TransactionRefunded:
                            SendNotificationTransactionRefunded(notificationId, notificationValue);
                            break;
                        case PushNotificationType.Browser:
                            SendNotificationBrowser(notificationId, notificationValue);
                            break;
                        case PushNotificationType.Restock:
                            SendNotificationRestock(notificationId);
                            break;
                        case PushNotificationType.CreditReload:
                            SendNotificationCreditReload(notificationId);
                            break;
                        // Deposit notifications share the plain text handler, so the tap is
                        // recorded and no page is opened.
                        case PushNotificationType.DepositNotification:
                            SendNotificationText(notificationId);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// start exists google play service
        /// </summary>
        /// <returns></returns>
        public bool IsPlayServicesAvailable()
        {
            // Any result other than ConnectionResult.Success returns false, for example services
            // missing or needing an update. OnCreate then skips both topic registration and
            // notification dispatch.
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // These layout resources must be set before base.OnCreate, because
            // FormsAppCompatActivity reads them when it builds its tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Forms and the renderer plugins are initialised before LoadApplication, so the App's
            // pages can use those controls.
            Xamarin.Forms.Forms.Init(this, bundle);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            DLToolkit.Forms.Controls.FlowListView.Init();
            ImageCircle.Forms.Plugin.Droid.ImageCircleRenderer.Init();
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);

            UserDialogs.Init(this);

            DatabaseSetup.Init();

            // CrossCurrentActivity is initialised after base.OnCreate, so it registers an activity
            // that has already been created.
            base.OnCreate(bundle);

            CrossCurrentActivity.Current.Init(this, bundle);

            // Get Setup
            var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            var versionName = PackageManager.GetPackageInfo(Application.PackageName, 0).VersionName;
            // The App receives the documents folder, PaymentViewModel as a type, the listed id
            // strings and the installed package's version name.
            LoadApplication(new App(documentsPath, typeof(PaymentViewModel), "YOUR_ANALYTICS_TRACKING_ID", "BririVex App", "BririVex App Id", versionName));

            if (IsPlayServicesAvailable())
            {
                // register Bririvex Topic
                FirebaseMessaging.Instance.SubscribeToTopic("bririvex");

                // A failure while resolving services, reading the database or calling Firebase is
                // swallowed. The notification dispatch and UpdateDeviceRegistration below still
                // run.
                try
                {
                    // Register App to FCM with actual App Cell Id by Application Property
                    var sylanexServices = CoreAutofacBootstrapper.Container.Resolve<ISylanexServices>();
                    // A stored location id such as "42" subscribes the device to the topic
                    // "location-42". An empty or missing value adds no location topic.
                    var appCellId = sylanexServices.Database.Get(AppProperty.LocationId);
                    if (!String.IsNullOrEmpty(appCellId))
                        FirebaseMessaging.Instance.SubscribeToTopic(string.Format("location-{0}", appCellId));

                    // Get Android Token and save it into local column
                    var token = FirebaseInstanceId.Instance.Token;
                    // A null token is not written, so any token saved on an earlier launch stays
                    // in the database.
                    if (token != null)
                        sylanexServices.Database.Set(AppProperty.FcmToken, token);
                }
                catch (Exception)
                {

                }

                // Dispatch from the launching intent happens inside the Play Services check, so a
                // notification tap that cold-starts the app without Play Services is not handled.
                // A missing or whitespace "type" is ignored.
                string notificationType = Intent.GetStringExtra("type");
                if (!String.IsNullOrWhiteSpace(notificationType))
                {
                    PushNotificationType notificationTypeId;
                    bool isId = Enum.TryParse(notificationType, out notificationTypeId);
                    if (isId)
                    {
                        string notificationValue = Intent.GetStringExtra("notificationValue");
                        string notificationId = Intent.GetStringExtra("notificationId");

                        switch (notificationTypeId)
                        {
                            case PushNotificationType.Text:
                                SendNotificationText(notificationId);
                                break;
                            case PushNotificationType.RateProduct:
                                SendNotificationRateProduct(notificationId, notificationValue);
                                break;
                            case PushNotificationType.TransactionRefunded:
                                SendNotificationTransactionRefunded(notificationId, notificationValue);
                                break;
                            case PushNotificationType.Browser:
                                SendNotificationBrowser(notificationId, notificationValue);
                                break;
                            case PushNotificationType.Restock:
                                SendNotificationRestock(notificationId);
                                break;
                            case PushNotificationType.CreditReload:
                                SendNotificationCreditReload(notificationId);
                                break;
                            case PushNotificationType.DepositNotification:
                                SendNotificationText(notificationId);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // We need to get the Device Registration that may be saved in our Service
            // base on the FCM that we already have. This helps us to send an updated
            // information about the app allowing us to send the correct Notification
            // Message based on the settings
            DeviceRegistrationService.UpdateDeviceRegistration();
        }

        /// <summary>
        /// Forwarding to Xamarin.Essentials lets its pending permission requests complete with
        /// these results, and the base call then runs the activity's normal handling.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Records the tap and nothing else. EditMetricAsync is not awaited, so the catch covers
        /// only exceptions thrown before the call returns a task.
        /// </summary>
        private void SendNotificationRestock(string notificationId)
        {
            try {
                var pushService = CoreAutofacBootstrapper.Container.Resolve<IPushNotificationService>();
                pushService.EditMetricAsync(notificationId);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs on the calling thread. When the visible page's view model is a PaymentViewModel,
        /// its barcode and total are reset. In every other case, only the tap is recorded.
        /// </summary>
        private void SendNotificationCreditReload(string notificationId)
        {
            try {
                // Current View Model
                var navigationService = CoreAutofacBootstrapper.Container.Resolve<INavigator>();
                var currentViewModel = navigationService.GetCurrentViewModel();
                if (currentViewModel is PaymentViewModel)
                {
                    ((PaymentViewModel)currentViewModel).ResetBarcodeAndTotal();
                }

                var pushService = CoreAutofacBootstrapper.Container.Resolve<IPushNotificationService>();
                pushService.EditMetricAsync(notificationId);
            }
            catch (Exception)
            {

            }
        }

        private void SendNotificationRateProduct(string notificationId, string transactionId)
        {
            try
            {
                // The page and the fetch run on the thread pool, so this method returns at once.
                // The tap is reported below without waiting for the page. A transactionId that does
                // not parse as a long, or a failed fetch, leaves the page without its transaction,
                // and HideLoading still runs.
                Task.Run(async () =>
                {
                    // ShowLoading is wrapped separately, so a dialog failure does not stop the
                    // rating page from opening.
                    var dialogService = CoreAutofacBootstrapper.Container.Resolve<IUserDialogs>();
                    try
                    {
                        dialogService.ShowLoading();
                    }
                    catch (Exception) { }

                    var navigationService = CoreAutofacBootstrapper.Container.Resolve<INavigator>();
                    // The page is pushed before the transaction is fetched, so it is already on
                    // screen and receives Transaction afterwards.
                    var ratingView = await navigationService.PushToExternalAsync<RatingViewModel>();

                    try
                    {
                        var transactionService = CoreAutofacBootstrapper.Container.Resolve<ITransactionService>();
                        // For example, "1234" is fetched as transaction 1234. A null id makes
                        // long.Parse throw, and a non-numeric id makes it throw FormatException.
                        // Either exception is caught, and the page keeps no transaction.
                        var transaction = await transactionService.GetTransactionAsync(long.Parse(transactionId));
                        ratingView.Transaction = transaction;
                    }
                    catch (Exception) { }

                    dialogService.HideLoading();
                });

                var pushService = CoreAutofacBootstrapper.Container.Resolve<IPushNotificationService>();
                // The tap is recorded without waiting for the page or the fetch.
                pushService.EditMetricAsync(notificationId);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Used for both Text and DepositNotification. It records the tap and nothing more, and it
        /// opens no page.
        /// </summary>
        private void SendNotificationText(string notificationId)
        {
            try {
                var pushService = CoreAutofacBootstrapper.Container.Resolve<IPushNotificationService>();
                pushService.EditMetricAsync(notificationId);
            }
            catch (Exception)
            {

            }
        }

        private void SendNotificationTransactionRefunded(string notificationId, string transactionId)
        {
            try
            {
                // Follows the same steps as the rating handler, but pushes the transaction history
                // detail page. The loading dialog is shown, the page is pushed, and the
                // transaction parsed from the id is fetched and assigned. HideLoading then runs
                // whether or not the fetch succeeded.
                Task.Run(async () =>
                {
                    var dialogService = CoreAutofacBootstrapper.Container.Resolve<IUserDialogs>();
                    try
                    {
                        dialogService.ShowLoading();
                    }
                    catch (Exception) { }

                    var navigationService = CoreAutofacBootstrapper.Container.Resolve<INavigator>();
                    var transactionHistoryDetailView = await navigationService.PushToExternalAsync<TransactionHistoryDetailViewModel>();

                    try
                    {
                        var transactionService = CoreAutofacBootstrapper.Container.Resolve<ITransactionService>();
                        // A null or non-numeric transactionId throws here. The inner catch absorbs
                        // it, and the detail page stays open without a transaction.
                        var transaction = await transactionService.GetTransactionAsync(long.Parse(transactionId));
                        transactionHistoryDetailView.Transaction = transaction;
                    }
                    catch (Exception) { }

                    dialogService.HideLoading();
                });

                // The tap is recorded at once, while the background task may still be loading the
                // page.
                var pushService = CoreAutofacBootstrapper.Container.Resolve<IPushNotificationService>();
                pushService.EditMetricAsync(notificationId);
            }
            catch (Exception)
            {

            }
        }

        private void SendNotificationBrowser(string notificationId, string url)
        {
            try
            {
                // Opening the URI runs on the thread pool, so this method returns before the
                // browser is launched.
                Task.Run(async () =>
                {
                    var dialogService = CoreAutofacBootstrapper.Container.Resolve<IUserDialogs>();
                    try
                    {
                        dialogService.ShowLoading();

                        // url must be an absolute URI. A relative or malformed value makes new
                        // Uri throw, which is caught here, and HideLoading still runs.
                        Xamarin.Forms.Device.OpenUri(new Uri(url));
                    }
                    catch (Exception) { }

                    // This runs after the inner catch, so the loading dialog is dismissed even
                    // when the URI could not be built or opened.
                    dialogService.HideLoading();
                });

                // The tap is recorded whether or not the URL later opens.
                var pushService = CoreAutofacBootstrapper.Container.Resolve<IPushNotificationService>();
                pushService.EditMetricAsync(notificationId);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// An exception from the base teardown is swallowed, so destroying the activity never
        /// throws out of this method.
        /// </summary>
        protected override void OnDestroy()
        {
            try {
            base.OnDestroy();
            }
            catch (Exception)
            {

            }
        }
    }
}
