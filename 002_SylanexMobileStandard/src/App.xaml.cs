/*
 * Runs the Xamarin.Forms application. The constructor stores the database path and version in
 * static properties, builds a Bootstrapper, attaches three callbacks and starts it. Through those
 * callbacks the bootstrapper gets the service registrations, the welcome page for a signed-out
 * user and the master-detail root page for a signed-in one. RefreshView makes that same choice
 * again later on the main thread, based on the stored access token. RefreshUsersInformation copies
 * the signed-in user's profile into the local key-value database. The lifecycle overrides only
 * update static flags.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Sylanex.Mobile.Standard.Layouts.MasterDetail;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Studio.Client.Api;
using Studio.Client.Api.Models;
using Studio.Entities;
using Xamarin.Forms;

namespace Sylanex.Mobile.Standard
{
    public class App : Application
    {
        Bootstrapper bootstrapper;
        /// <summary>
        /// Static reference to the most recently constructed App, assigned before anything else in
        /// the constructor.
        /// </summary>
        public static App instance;
        public static bool IsVisible { get; set; }
        public static bool IsAppStarted { get; set; }
        public static string DbPath { get; set; }
        public static bool IsPaymentViewDisplayed { get; set; } = true;
        public static string CurrentAppVersion { get; set; }
        /// <summary>
        /// Forwards to the bootstrapper's list, so it is usable only once the constructor has
        /// assigned bootstrapper.
        /// </summary>
        IList<TypeInfo> Views => bootstrapper.Views;

        public App(string path, Type firstPage, string gaKey,string appName , string appId, string appVersion)
        {
            instance = this;
            DbPath = path;
            CurrentAppVersion = appVersion;
            bootstrapper = new Bootstrapper(firstPage, path, gaKey, this, appId, appName, appVersion);
            // The callbacks are attached before Run, so any callback Run raises reaches these
            // handlers.
            bootstrapper.RootPage += Bootstrapper_RootPage;
            bootstrapper.LoginEvent += Bootstrapper_LoginEvent;
            bootstrapper.Services += Bootstrapper_Services;
            bootstrapper.Run();
        }

        /// <summary>
        /// Each key is a concrete service type and each value is the interface it is registered
        /// under, so the direction is implementation to interface. A repeated implementation type
        /// would make the collection initializer throw.
        /// </summary>
        Dictionary<Type, Type> Bootstrapper_Services()
        {
            return new Dictionary<Type, Type>
            {
                { typeof(StripeService), typeof(IStripeService) },
                { typeof(CreditCardService), typeof(ICreditCardService)},
                { typeof(CreditService), typeof(ICreditService)},
                { typeof(CustomerCreditService), typeof(ICustomerCreditService)},
                { typeof(FoodPreferenceService), typeof(IFoodPreferenceService)},
                { typeof(ReportProblemService), typeof(IReportProblemService)},
                { typeof(RequestReceiptService), typeof(IRequestReceiptService)},
                { typeof(RequestRefundService), typeof(IRequestRefundService)},
                { typeof(SignUpService), typeof(ISignUpService)},
                { typeof(TransactionService), typeof(ITransactionService)},
                { typeof(UserRequestService), typeof(IUserRequestService)},
                { typeof(TicketService), typeof(ITicketService)},
                { typeof(UserService), typeof(IUserService)},
                { typeof(LocationService), typeof(ILocationService)},
                { typeof(CompanyService), typeof(ICompanyService)},
                { typeof(PushNotificationService), typeof(IPushNotificationService)},
                { typeof(Studio.Client.Api.DeviceService), typeof(Studio.Client.Api.IDeviceService)},
                { typeof(ProductRatingService), typeof(IProductRatingService)},
                { typeof(AnnouncementService), typeof(IAnnouncementService)},
                { typeof(SettingsService), typeof(ISettingsService)},
                { typeof(PictureService), typeof(IPictureService)},
                { typeof(ImageService), typeof(IImageService)},
                { typeof(LocationServiceMappingActiveProductService), typeof(ILocationServiceMappingActiveProductService)}
            };
        }

        Page Bootstrapper_LoginEvent(ISylanexServices sylanexServices)
        {
            // The view factory comes from the static Autofac container, and the sylanexServices
            // argument is not used.
            var vf = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>();
            return vf.Resolve<ViewModels.WelcomeViewModel>();
        }

        Page Bootstrapper_RootPage(ISylanexServices sylanexServices, IList<TypeInfo> views)
        {
            // GetAwaiter only fetches the awaiter, so the refresh runs fire-and-forget and the
            // root page is returned before the profile fields are saved. Failures are swallowed
            // inside RefreshUsersInformation.
            RefreshUsersInformation().GetAwaiter();
            // Views is the bootstrapper's list of plugin view models, the same list as the views
            // parameter, so the menu built after a later sign-in (RefreshView) gets it too.
            return new RootPage(sylanexServices, Views) { Title = "Bririvex", Icon = "menu.png" };
        }
        
        public void RefreshView()
        {
            // The work is marshalled to the main thread because it assigns MainPage. Because the
            // lambda is async, the page swap waits for the profile refresh to finish.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    var sylanexService = CoreAutofacBootstrapper.Container.Resolve<ISylanexServices>();
                    // A missing, empty or whitespace token counts as signed out and leads to the
                    // welcome page.
                    if (!string.IsNullOrWhiteSpace(sylanexService.Database.Get(SDK.Models.Enums.AppProperty.AccessToken)))
                    {
                        // Unlike at startup, this call is awaited, so the root page is built after
                        // the profile fields are stored.
                        await RefreshUsersInformation();
                        MasterDetailLayout(sylanexService);
                    }
                    else
                    {
                        var vf = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>();
                        MainPage = vf.Resolve<ViewModels.WelcomeViewModel>();
                    }
                }
                catch (Exception) { }
            });
        }

        /// <summary>
        /// Each field is written only when the server returns a value for it, so a blank value
        /// keeps what was stored before instead of clearing it. An exception partway through keeps
        /// the fields already written and is silently dropped.
        /// </summary>
        async Task RefreshUsersInformation()
        {
            User user = null;
            try
            {
                var userService = CoreAutofacBootstrapper.Container.Resolve<IUserService>();
                user = await userService.GetUserAsync();

                if (user != null)
                {
                    var sylanexService = CoreAutofacBootstrapper.Container.Resolve<ISylanexServices>();

                    if (!string.IsNullOrWhiteSpace(user.FirstName))
                    {
                        sylanexService.Database.Set(SDK.Models.Enums.AppProperty.FirstName, user.FirstName);
                    }
                    if (!string.IsNullOrWhiteSpace(user.LastName))
                    {
                        sylanexService.Database.Set(SDK.Models.Enums.AppProperty.LastName, user.LastName);
                    }
                    if (!string.IsNullOrWhiteSpace(user.Email))
                    {
                        sylanexService.Database.Set(SDK.Models.Enums.AppProperty.Email, user.Email);
                    }
                    if (!string.IsNullOrWhiteSpace(user.PhoneNumber))
                    {
                        sylanexService.Database.Set(SDK.Models.Enums.AppProperty.PhoneNumber, user.PhoneNumber);
                    }
                    if (user.LocationId.HasValue)
                    {
                        // The nullable id is stored as text, for example 42 becomes "42".
                        sylanexService.Database.Set(SDK.Models.Enums.AppProperty.LocationId, user.LocationId.ToString());
                    }
                    if (user.ImageId.HasValue)
                    {
                        // The photo is stored as Base64 text in the string-valued database. A
                        // failed download or conversion skips only the photo.
                        try
                        {
                            var imageService = CoreAutofacBootstrapper.Container.Resolve<IImageService>();
                            ImageResponse response = await imageService.GetImage(user.ImageId.Value);

                            sylanexService.Database.Set(SDK.Models.Enums.AppProperty.UserPhoto, Convert.ToBase64String(response.ImageData));
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the same titled root page as Bootstrapper_RootPage, but assigns it straight to
        /// MainPage.
        /// </summary>
        void MasterDetailLayout(ISylanexServices sylanexService)
        {
            MainPage = new RootPage(sylanexService, Views)
            {
                Title = "Bririvex",
                Icon = "menu.png"
            };
        }

        protected override void OnStart()
        {
            IsVisible = true;
            IsAppStarted = true;
        }

        protected override void OnSleep()
        {
            // Going to sleep clears only IsVisible, and IsAppStarted stays true.
            IsVisible = false;
            IsAppStarted = true;
        }

        protected override void OnResume()
        {
            IsVisible = true;
            IsAppStarted = true;
        }
    }
}
