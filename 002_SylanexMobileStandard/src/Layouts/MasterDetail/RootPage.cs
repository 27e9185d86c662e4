/*
 * Hosts the app's master-detail shell. The master is a MenuPage filled with the stored first name
 * and email, and the detail starts as a navigation page on the payment view. A menu selection goes
 * to NavigateTo, which resolves a page through the container's IViewFactory, swaps Detail, closes
 * the menu and clears the selection. Sign out instead asks for confirmation, blanks the stored
 * user values and the static tokens, and then asks App to refresh. Opening the menu dims the
 * detail and reloads the profile picture. At construction a background task fetches an
 * announcement and either offers a store update or shows the message once per creation date.
 */
using Acr.UserDialogs;
using Autofac;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Sylanex.Mobile.Standard.ViewModels;
using Plugin.DeviceInfo;
using Studio.Client.Api;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using NavigationPage = Sylanex.Mobile.Standard.SDK.Mvvm.NavigationPage;

namespace Sylanex.Mobile.Standard.Layouts.MasterDetail
{
    public class RootPage : MasterDetailPage
    {
        ISylanexServices sylanexServices { get; set; }
        MenuPage menuPage { get; set; }
        public RootPage(ISylanexServices sylanexServices, IList<TypeInfo> views)
        {
            this.sylanexServices = sylanexServices;
            Title = "BririVex";
            Icon = (FileImageSource)"menu.png";
            // Popover makes the menu slide over the detail instead of sitting beside it.
            MasterBehavior = MasterBehavior.Popover;
            // This handler dims the detail and refreshes the photo whenever the menu opens or
            // closes.
            IsPresentedChanged += RootPage_IsPresentedChanged;
            
               
            var userEmail = sylanexServices.Database.Get(AppProperty.Email);
            var userName = sylanexServices.Database.Get(AppProperty.FirstName);

            menuPage = new MenuPage(sylanexServices
                   , views
                   , userName
                   , userEmail
                   , backgroundColor :"333333",
                   textColor :"AAAAAA");
            // The `as` cast yields null for any item that is not a MenuItem. The handler also
            // fires when NavigateTo clears the selection to null, and NavigateTo returns early in
            // both cases.
            menuPage.Menu.ItemSelected += (sender, e) => NavigateTo(sender, e.SelectedItem as MenuItem);
            menuPage.Title = "BririVex";
            menuPage.Icon = (FileImageSource)"menu.png";
            Master = menuPage;

            // The first detail page is resolved directly from the container rather than through
            // NavigateTo.
            var paymentView = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>().Resolve<PaymentViewModel>();
            Detail = new NavigationPage(paymentView);

            try
            {
                // MenuPage sends "HideMenu" with App.instance as the sender; the subscription
                // closes the menu so the pushed profile page is visible.
                MessagingCenter.Subscribe<App>(this, "HideMenu", (view) =>
                {
                    IsPresented = false;
                });
            }
            catch (Exception)
            {
            }

            // The task is started and not awaited, so the constructor returns before the
            // announcement check finishes.
            Task.Run(async () =>
            {
                var announcementService = CoreAutofacBootstrapper.Container.Resolve<IAnnouncementService>();

                // Android is the default, and any platform other than iOS keeps it.
                Studio.Entities.Platform clientPlaform = Studio.Entities.Platform.Android;
                switch (CrossDeviceInfo.Current.Platform)
                {
                    case Plugin.DeviceInfo.Abstractions.Platform.Android:
                        clientPlaform = Studio.Entities.Platform.Android;
                        break;
                    case Plugin.DeviceInfo.Abstractions.Platform.iOS:
                        clientPlaform = Studio.Entities.Platform.iOS;
                        break;
                }

                try
                {
                    var announcement = await announcementService.GetAnnouncement(clientPlaform, App.CurrentAppVersion);
                    DateTime dateTime;
                    // If no shown date is stored or the text does not parse, isValidDate is false
                    // and the announcement counts as not yet shown.
                    var isValidDate = DateTime.TryParse(sylanexServices.Database.Get(AppProperty.UpgradeShownOn), out dateTime);
                    // This is an exact ordinal comparison, so any difference counts as a new
                    // version; for example "1.2.0" and "1.2" differ. A null announcement throws
                    // here and lands in the catch below.
                    if (!string.Equals(App.CurrentAppVersion, announcement.Version))
                    {
                        var result = await sylanexServices.UserDialogs.ConfirmAsync("A new version of the BririVex app is available.", "New Version Available", "Update My App", "OK");
                        // result is true only for "Update My App"; choosing "OK" skips the store
                        // and also skips the announcement branch.
                        if (result)
                        {
                            var url = string.Empty;
                            var postFix = string.Empty;
                            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS)
                            {
                                // iOS builds an itms link to the store page and Android builds a
                                // Play Store details link from the package id text.
                                postFix = @"idYOUR_APP_STORE_ID?mt=8";
                                url = string.Format(@"itms://itunes.apple.com/us/app/apple-store/{0}", postFix);
                            }
                            else if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                            {
                                postFix = @"YOUR_PLAY_STORE_PACKAGE_ID";
                                url = string.Format(@"https://play.google.com/store/apps/details?id={0}", postFix);
                            }

                            // On any other platform url stays empty, the Uri constructor throws,
                            // and the catch below absorbs it.
                            Xamarin.Forms.Device.OpenUri(new Uri(url));
                            return;
                        }
                    }
                    else if (!isValidDate || announcement.DateCreated.Date != dateTime.Date)
                    {
                        sylanexServices.Database.Set(AppProperty.UpgradeVersion, announcement.Version);
                        // The date is written with ToString and read back with TryParse, both
                        // using the current culture, so the round trip needs that culture to stay
                        // unchanged.
                        sylanexServices.Database.Set(AppProperty.UpgradeShownOn, announcement.DateCreated.ToString());
                        sylanexServices.UserDialogs.Alert(announcement.Message, announcement.Title, "ok");
                    }
                }
                catch (Exception)
                {
                }
            });
        }
        /// <summary>
        /// While the menu is open the detail is faded to 10% opacity. The photo is decoded again on
        /// each opening so that a changed or cleared UserPhoto shows up; this uses the same
        /// fallback and silent-failure rules as MenuPage.
        /// </summary>
        private void RootPage_IsPresentedChanged(object sender, EventArgs e)
        {
            if (IsPresented)
            {
                Detail.Opacity = 0.1;
                try
                {
                    var photoString = sylanexServices.Database.Get(AppProperty.UserPhoto);
                    if (!string.IsNullOrWhiteSpace(photoString))
                    {
                        try
                        {
                            var userPhoto = Convert.FromBase64String(photoString);
                            var photo = ImageSource.FromStream(() => { return new MemoryStream(userPhoto); });
                            menuPage.ProfileImage.Source = photo;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        menuPage.ProfileImage.Source = ImageSource.FromFile("Avatar.png");
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Detail.Opacity = 1;
            }
        }
        void NavigateTo(object sender, MenuItem menu)
        {
            // A null item comes from a cleared selection or a non-MenuItem entry.
            if (menu == null)
                return;
            var viewFactory = CoreAutofacBootstrapper.Container.Resolve<IViewFactory>();
            Page displayPage = null;
            switch (menu.PluginType)
            {              
                case PluginType.Payment:
                    // App.IsPaymentViewDisplayed keeps Payment from being rebuilt while it is
                    // already shown. In that case displayPage stays null, so Detail is kept and
                    // only the menu closes; every other page entry resets the flag.
                    if (!App.IsPaymentViewDisplayed)
                    {
                        displayPage = viewFactory.Resolve<PaymentViewModel>();
                        App.IsPaymentViewDisplayed = true;
                    }
                    break;
                case PluginType.ReportAProblem:
                     displayPage = viewFactory.Resolve<ReportAProblemViewModel>();
                   App.IsPaymentViewDisplayed = false;
                    break;
                case PluginType.SignOut:
                    var signOutOption = new ConfirmConfig();
                    signOutOption.Title = "Sign out";
                    signOutOption.Message = "Are you sure you want to sign out?";
                    signOutOption.OkText = "Yes";
                    signOutOption.CancelText = "No";
                    // Confirm does not block; the choice arrives later in this callback, after
                    // NavigateTo has already closed the menu.
                    signOutOption.OnAction = (confirmed) =>
                    {
                        if (confirmed)
                        {
                            App.IsPaymentViewDisplayed = false;
                            ClearUser();
                            // The stored tokens are blanked by ClearUser, and these static
                            // in-memory copies are blanked as well.
                            BaseService.AccessToken = string.Empty;
                            BaseService.RefreshToken = string.Empty;
                            App.instance.RefreshView();
                        }
                    };
                    sylanexServices.UserDialogs.Confirm(signOutOption);
                    break;
                case PluginType.TransactionHistory:
                    displayPage = viewFactory.Resolve<TransactionHistoryViewModel>();
                    App.IsPaymentViewDisplayed = false;
                    break;
                case PluginType.SignIn:
                    displayPage = viewFactory.Resolve<SignInViewModel>();
                    App.IsPaymentViewDisplayed = false;
                    break;
                case PluginType.UserFoodPreferences:
                    displayPage = viewFactory.Resolve<UserFoodPreferencesViewModel>();
                    App.IsPaymentViewDisplayed = false;
                    break;
                case PluginType.Menus:
                    displayPage = viewFactory.Resolve<MyMenuCategoryViewModel>();
                    App.IsPaymentViewDisplayed = false;
                    break;
                case PluginType.SettingsFoodPreferences:
                    displayPage = viewFactory.Resolve<UserPreferencesViewModel>();
                    App.IsPaymentViewDisplayed = false;
                    break;
            }

            // displayPage stays null for sign out, for an already shown Payment view and for any
            // unlisted plugin type, and then the current detail is kept.
            if (displayPage != null)
                Detail = new NavigationPage(displayPage);

            // Closing the menu raises IsPresentedChanged, which restores the detail opacity.
            // Clearing the selection afterwards lets the same entry be chosen again.
            IsPresented = false;

            (sender as ListView).SelectedItem = null;
        }
        /// <summary>
        /// The values are overwritten with empty strings rather than removed. An empty UserPhoto
        /// makes the next menu opening show the avatar. UpgradeVersion and UpgradeShownOn are not
        /// touched, so announcement history survives sign out.
        /// </summary>
        void ClearUser()
        {
            sylanexServices.Database.Set(AppProperty.AccessToken, "");
            sylanexServices.Database.Set(AppProperty.RefreshToken, "");
            sylanexServices.Database.Set(AppProperty.Email, "");
            sylanexServices.Database.Set(AppProperty.FirstName, "");
            sylanexServices.Database.Set(AppProperty.PhoneNumber, "");
            sylanexServices.Database.Set(AppProperty.UserPhoto, "");
            sylanexServices.Database.Set(AppProperty.RecentMenuId, "");
        }
    }
}
