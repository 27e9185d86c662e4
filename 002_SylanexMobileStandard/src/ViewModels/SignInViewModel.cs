/*
 * Backs the sign-in page: on construction it reports the page view, switches its layout values to
 * compact ones on short screens, and pre-fills the email saved in the local database. The sign-in
 * command checks connectivity and non-blank fields, then calls the authentication service. On
 * success it writes the returned user id, user name, tokens and the BaseService subdomain to the
 * database and to the static BaseService tokens. It then links the device to the user and
 * refreshes the app view. The other three commands replace the application's main page with a view
 * resolved through the Autofac container.
 */
using Autofac;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Mvvm.Attributes;
using Sylanex.Mobile.Standard.SDK.Services;
using Plugin.XamJam.Screen;
using Studio.Client.Api.Exceptions;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Sylanex.Mobile.Standard.ViewModels
{
    [PluginIdentifier(PluginType.SignIn)]
    public class SignInViewModel : ViewModelBase
    {
        /// <summary>
        /// Commands are assigned once in the constructor and their setters raise no change
        /// notification, so they must exist before a view binds to them.
        /// </summary>
        public ICommand SignInCommand { get; private set; }
        public ICommand CreateAnAccountCommand { get; private set; }
        public ICommand ForgotPasswordCommand { get; private set; }
        public ICommand CompanyCommand { get; private set; }

        private readonly ISylanexServices sylanexServices;

        /// <summary>
        /// Defaults suit taller screens, and each setter raises OnPropertyChanged so a bound view
        /// follows changes. The constructor replaces ImageSize, EntrySpacing and three margins
        /// below a screen height of 580, while EntrySize keeps its default of 40.
        /// </summary>
        private double imageSize = 70;
        public double ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; OnPropertyChanged(nameof(ImageSize)); }
        }

        private double entrySize = 40;
        public double EntrySize
        {
            get { return entrySize; }
            set { entrySize = value; OnPropertyChanged(nameof(EntrySize)); }
        }

        private double entrySpacing = 40;
        public double EntrySpacing
        {
            get { return entrySpacing; }
            set { entrySpacing = value; OnPropertyChanged(nameof(EntrySpacing)); }
        }

        private Thickness entryMargin = new Thickness(0, 30, 0, 0);
        public Thickness EntryMargin
        {
            get { return entryMargin; }
            set { entryMargin = value; OnPropertyChanged(nameof(EntryMargin)); }
        }

        private Thickness buttonMargin = new Thickness(0, 60, 0, 0);
        public Thickness ButtonMargin
        {
            get { return buttonMargin; }
            set { buttonMargin = value; OnPropertyChanged(nameof(ButtonMargin)); }
        }

        private Thickness imageMargin = new Thickness(10, 50, 10, 10);
        public Thickness ImageMargin
        {
            get { return imageMargin; }
            set { imageMargin = value; OnPropertyChanged(nameof(ImageMargin)); }
        }

        /// <summary>
        /// Plain auto-properties with no change notification; Email may be pre-filled by the
        /// constructor, and both are read only when the sign-in command runs.
        /// </summary>
        public string Email { get; set; }
        public string Password { get; set; }



        /// <summary>
        /// Forces a garbage collection before the base handling when the page disappears; OnPopped
        /// below does the same when the page is popped.
        /// </summary>
        public override void OnDisappearing()
        {
            GC.Collect();
            base.OnDisappearing();
        }

        public override void OnPopped()
        {
            GC.Collect();
            base.OnPopped();
        }

        public SignInViewModel(ISylanexServices sylanexServices)
        {
            this.sylanexServices = sylanexServices;

            // The navigation is reported as soon as the view model is built, before any user
            // action.
            this.sylanexServices.GoogleAnalytics.ReportNavigation(GAMobileViewEnum.SignInPage);

            var size = CrossScreen.Current.Size;
            
            // For example, a screen 568 high takes the compact values: image 50 instead of 70,
            // entry top margin 15 instead of 30, spacing 20 instead of 40, button top margin 30
            // instead of 60, image top margin 30 instead of 50.
            if(size.Height < 580)
            {
                ImageSize = 50;
                EntryMargin = new Thickness(0, 15, 0, 0);
                EntrySpacing = 20;
                ButtonMargin = new Thickness(0, 30, 0, 0);
                ImageMargin = new Thickness(10, 30, 10, 10);
            }

            // The email stored after the last successful sign-in is pre-filled; a blank or
            // whitespace value leaves Email unset.
            var email = this.sylanexServices.Database.Get(AppProperty.Email);
            if (!String.IsNullOrWhiteSpace(email))
            {
                Email = email;
            }


            SignInCommand = new Command(async () =>
            {
                
                // Without internet access only an alert is shown and no request is made.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    // If either field is blank the command ends silently, with no loading
                    // indicator and no alert.
                    if (!string.IsNullOrWhiteSpace(Email) && !string.IsNullOrWhiteSpace(Password))
                    {
                        try
                        {
                            // Every path below hides this indicator before alerting or finishing,
                            // including the catch block.
                            this.sylanexServices.UserDialogs.ShowLoading("loading ...");
							
                            var authenticateResponse = await this.sylanexServices.AuthenticateService.Login("Bririvex", Email, Password);
                                                      
                            

                            // A null response is treated as a failure to reach the server;
                            // exceptions thrown by Login go to the outer catch instead.
                            if (authenticateResponse != null)
                            {
                                // Access is refused only when both tokens are blank; a response
                                // carrying either token goes on to be stored.
                                if (String.IsNullOrWhiteSpace(authenticateResponse.access_token) && String.IsNullOrWhiteSpace(authenticateResponse.refresh_token))
                                {
                                    this.sylanexServices.UserDialogs.HideLoading();
                                    await this.sylanexServices.UserDialogs.AlertAsync("Access is denied due to invalid credentials", "Invalid Credentials", "OK");
                                    return;
                                }
                                
                                // The server's userName, not the typed Email, is saved as the
                                // email, so the next pre-fill uses the server's value; the company
                                // name comes from BaseService's static subdomain.
                                this.sylanexServices.Database.Set(AppProperty.UserId, authenticateResponse.UserId);
                                this.sylanexServices.Database.Set(AppProperty.Email, authenticateResponse.userName);
                                this.sylanexServices.Database.Set(AppProperty.AccessToken, authenticateResponse.access_token);
                                this.sylanexServices.Database.Set(AppProperty.RefreshToken, authenticateResponse.refresh_token);
                                this.sylanexServices.Database.Set(AppProperty.CompanyName, Studio.Client.Api.BaseService.SubdomainName);

                                // The static tokens on BaseService are used by later API calls in
                                // this session. The database copies are what survive a restart.
                                // They are set before the device link, which needs the bearer token.
                                Studio.Client.Api.BaseService.AccessToken = authenticateResponse.access_token;
                                Studio.Client.Api.BaseService.RefreshToken = authenticateResponse.refresh_token;

                                try
                                {
                                    // The device service is resolved at call time; a failure to
                                    // resolve it, read the device id or link the device is
                                    // swallowed so sign-in still completes.
                                    var service = SDK.Mvvm.CoreAutofacBootstrapper.Container.Resolve<Studio.Client.Api.IDeviceService>();
                                    var deviceId = this.sylanexServices.Database.Get(AppProperty.DeviceId);
                                    await service.EditDeviceUserId(new { deviceId, userId = authenticateResponse.UserId });
                                }
                                catch (Exception)
                                {
                                    //do nothing
                                }

                                try
                                {
                                    // The first-name write sits in its own try so a failure there
                                    // does not skip the view refresh below.
                                    this.sylanexServices.Database.Set(AppProperty.FirstName, authenticateResponse.FirstName);
                                }
                                catch (Exception)
                                {
                                    //do nothing
                                }
                                
                                // Loading is hidden once the view refresh is queued, as sign-up does.
                                App.instance.RefreshView();
                                this.sylanexServices.UserDialogs.HideLoading();
                            }
                            else
                            {
                                this.sylanexServices.UserDialogs.HideLoading();
                                await this.sylanexServices.UserDialogs.AlertAsync("We had an issue contacting our server, please try again later.", "Unable to connect", "OK");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Each exception is reported to analytics before the indicator is
                            // hidden; ApiLoginException maps to the wrong-credentials message and
                            // any other exception to the server message.
                            this.sylanexServices.GoogleAnalytics.ReportException("SignInCommand", ex);
                            this.sylanexServices.UserDialogs.HideLoading();
                            if (ex is ApiLoginException)
                            {
                                await this.sylanexServices.UserDialogs.AlertAsync("The user name or password is incorrect.");
                            }
                            else
                            {
                                await this.sylanexServices.UserDialogs.AlertAsync("We had an issue contacting the server, please try again later.");
                            }
                        }
                    }
                }
                else
                {
                    await this.sylanexServices.UserDialogs.AlertAsync("Unable to connect to server, Please check your internet connection.");
                }
            });

            CreateAnAccountCommand = new Command(() =>
            {
                // Navigation replaces MainPage instead of pushing a page, so the sign-in page is
                // not kept on a back stack; the view is built by IViewFactory for the given view
                // model type.
                Page rootView = SDK.Mvvm.CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<SignUpViewModel>();
                Application.Current.MainPage = rootView;
            });


            ForgotPasswordCommand = new Command(() =>
            {
                // Same replacement pattern, opening the view for ForgotPasswordViewModel.
                Page rootView = SDK.Mvvm.CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<ForgotPasswordViewModel>();
                Application.Current.MainPage = rootView;
            });

            CompanyCommand = new Command(() =>
            {
                // Same replacement pattern, opening the view for ForgotCompanyViewModel.
                Page rootView = SDK.Mvvm.CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<ForgotCompanyViewModel>();
                Application.Current.MainPage = rootView;
            });
        }
    }
}
