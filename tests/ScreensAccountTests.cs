/*
 * Drives the account screens end to end. Each test starts a fresh install through the PhoneTests
 * launch helpers, types into named entries and taps named buttons. It then waits for the app's
 * background work before checking dialogs, the local store and the server's in-memory store. The
 * Pages table and Items tie each menu plugin type to the view it must open, and both the sign-in
 * and menu tests rely on that mapping. Reads and writes of server.Store are taken under its lock,
 * and one test holds that lock on purpose to delay the server's reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Acr.UserDialogs;
using Android.Host;
using Studio.Client.Api;
using Studio.Entities;
using Sylanex.Mobile.Standard.Layouts.MasterDetail;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.Services;
using Sylanex.Mobile.Standard.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using MenuItem = Sylanex.Mobile.Standard.Layouts.MasterDetail.MenuItem;

namespace Studio.Tests
{
    /// <summary>Sign in, sign up and the menu (M2-M6), each from a new install started on the phone.</summary>
    public class ScreensAccountTests : PhoneTests
    {
        /// <summary>
        /// Message that every signed-in start is expected to alert. Tests wait for it before
        /// checking later alerts, and the version test expects it first in the alert list.
        /// </summary>
        const string Announced = "You can now pay with credits at every market.";

        /// <summary>
        /// Every menu plugin page except Sign out, mapped to the view type it must open. Items
        /// checks the menu against these keys and the menu test taps each one, so a new menu entry
        /// needs a row here.
        /// </summary>
        static readonly Dictionary<PluginType, Type> Pages = new Dictionary<PluginType, Type>
        {
            { PluginType.TransactionHistory, typeof(TransactionHistoryView) },
            { PluginType.UserFoodPreferences, typeof(UserFoodPreferencesView) },
            { PluginType.Menus, typeof(MyMenuCategoryView) },
            { PluginType.SettingsFoodPreferences, typeof(UserPreferencesView) },
            { PluginType.ReportAProblem, typeof(ReportAProblemView) },
            { PluginType.SignIn, typeof(SignInView) },
            { PluginType.Payment, typeof(PaymentView) }
        };

        /// <summary>The menu's items: one per plugin page, then Sign out.</summary>
        static List<MenuItem> Items(RootPage root)
        {
            // Reads the items straight from the menu list's ItemsSource, in display order.
            var items = ((IEnumerable<MenuItem>)((MenuPage)root.Master).Menu.ItemsSource).ToList();
            // Compares sorted plugin types, so the check ignores menu order but still fails on a
            // missing, extra or duplicated page. The last item is left out because it must be Sign
            // out.
            Assert.Equal(Pages.Keys.OrderBy(t => t), items.SkipLast(1).Select(i => i.PluginType).OrderBy(t => t));
            Assert.Equal(PluginType.SignOut, items.Last().PluginType);
            return items;
        }

        /// <summary>
        /// Copies the stream image's content by blocking on Result, so the photo shown in the menu
        /// can be compared byte for byte.
        /// </summary>
        static byte[] Bytes(ImageSource source)
        {
            var copy = new MemoryStream();
            ((StreamImageSource)source).Stream(CancellationToken.None).Result.CopyTo(copy);
            return copy.ToArray();
        }

        [Fact]
        public void M2_SignInFromTheWelcomePageStoresTheSessionLinksTheDeviceAndShowsTheMenu()
        {
            // The phone's registration from an earlier launch.
            lock (server.Store)
                server.Store.Devices.Add(new Studio.Entities.Device { Id = 77 });
            // Writes the device id into the local store before the start, as an earlier launch
            // would have. Sign-in must then attach user 1 to device 77 on the server.
            new DatabaseService().Set(AppProperty.DeviceId, "77");
            var app = Start();
            Tap(app.MainPage, "SignInButton");
            // Each side page is entered and left through its back button, and the loop ends back
            // on the sign-in page.
            foreach (var (button, view) in new[] { ("CreateAnAccountButton", typeof(SignUpView)), ("ForgotPasswordButton", typeof(ForgotPasswordView)), ("CompanyButton", typeof(ForgotCompanyView)) })
            {
                Tap(app.MainPage, button);
                Assert.IsType(view, app.MainPage);
                Tap(app.MainPage, "BackToSignInButton");
            }

            var signIn = Assert.IsType<SignInView>(app.MainPage);
            Type(signIn, "EmailEntry", "ana@example.com");
            Type(signIn, "PasswordEntry", "Passw0rd!");
            Tap(signIn, "SignInButton");

            // Two waits come before the menu and store are inspected: first the switch to the root
            // page, then the loading dialog closing.
            WaitFor(() => app.MainPage is RootPage);
            WaitFor(() => !UserDialogs.IsLoading);
            var root = (RootPage)app.MainPage;
            Assert.IsType<PaymentView>(Shown(app));
            Assert.Contains("Welcome Ana", Texts(root.Master));
            Items(root);
            // The announcement alert comes from work after sign-in, so the test waits for it
            // rather than asserting at once.
            WaitFor(() => Alerts().Contains(Announced));
            Assert.Equal("Bririvex", Store.Get(AppProperty.CompanyName));
            lock (server.Store)
            {
                // The token the app stored must be one the server issued for user 1, so the stored
                // session comes from this sign-in.
                Assert.Equal(1L, server.Store.AccessTokens[Store.Get(AppProperty.AccessToken)]);
                Assert.Equal(1L, server.Store.Devices.Single(d => d.Id == 77).UserId);
            }
        }

        [Fact]
        public void SignInWithABlankFieldDoesNothingAndEachFailureAlertsItsMessage()
        {
            var app = Start();
            Tap(app.MainPage, "SignInButton");
            var page = app.MainPage;
            // Clears and retypes both fields on every call, so successive attempts do not append
            // to earlier text.
            void SignIn(string email, string password)
            {
                Type(page, "EmailEntry", email);
                Type(page, "PasswordEntry", password);
                Tap(page, "SignInButton");
            }

            // A blank password and a whitespace-only email are both refused before any request or
            // dialog.
            SignIn("ana@example.com", "");
            SignIn(" ", "Passw0rd!");
            Assert.Empty(UserDialogs.Shown);

            // Each failure is waited for by alert count, so the three messages arrive in a known
            // order.
            SignIn("ana@example.com", "wrong");
            WaitFor(() => Alerts().Count == 1);

            // Connecting to a closed port fails, which the app reports with a different message
            // from a refused password.
            ServerDown();
            SignIn("ana@example.com", "Passw0rd!");
            WaitFor(() => Alerts().Count == 2);

            // With no network access the alert is shown before the tap returns, so no wait is
            // needed before reading all three messages.
            Connectivity.HostNetworkAccess = NetworkAccess.None;
            SignIn("ana@example.com", "Passw0rd!");
            Assert.Equal(new[]
            {
                "The user name or password is incorrect.",
                "We had an issue contacting the server, please try again later.",
                "Unable to connect to server, Please check your internet connection."
            }, Alerts());
            // After every failure the sign-in page is still shown and no session is stored.
            Assert.IsType<SignInView>(app.MainPage);
            Assert.False(Store.IsAuthenticated);
        }

        [Fact]
        public void M3_ANewAccountIsCreatedSignedInAndShownTheMenu()
        {
            var app = Start();
            Tap(app.MainPage, "CreateAnAccountButton");
            var signUp = Assert.IsType<SignUpView>(app.MainPage);
            Tap(signUp, "PolicyButton");
            Tap(signUp, "TermsButton");
            // The policy and terms buttons open external addresses, recorded in tap order.
            Assert.Equal(new[] { "http://company.example/privacypolicy.html", "http://company.example/termsofservice.html" }, Forms.OpenedUris);
            Type(signUp, "FirstNameEntry", "Bea");
            Type(signUp, "LastNameEntry", "Souza");
            Type(signUp, "EmailEntry", "bea@example.com");
            Type(signUp, "PasswordEntry", "Secret1");
            Type(signUp, "PasswordConfirmEntry", "Secret1");
            Tap(signUp, "CreateAnAccountButton");

            // Creating the account also signs in, so the root page and announcement follow just as
            // after a sign-in, plus a thank-you alert.
            WaitFor(() => app.MainPage is RootPage);
            WaitFor(() => Alerts().Contains(Announced));
            Assert.Contains("Thank you Bea for joining.", Alerts());
            Assert.Contains("bea@example.com", Texts(((RootPage)app.MainPage).Master));
            Assert.Equal("Bririvex", Store.Get(AppProperty.CompanyName));
            lock (server.Store)
            {
                // The stored access token must map to the new user's id, so the session belongs to
                // the new account.
                var user = server.Store.Accounts.Single(a => a.User.Email == "bea@example.com").User;
                Assert.Equal(user.Id, server.Store.AccessTokens[Store.Get(AppProperty.AccessToken)]);
            }
        }

        [Fact]
        public void SignUpRefusesInTheViewModelsOrderAndATakenEmailIsAlerted()
        {
            var app = Start();
            Tap(app.MainPage, "CreateAnAccountButton");
            var page = app.MainPage;
            var error = page.FindByName<Label>("ErrorLabel");
            var tooShort = page.FindByName<Label>("PasswordLengthLabel");
            // Fills all five fields and taps create. It returns the error label's text only while
            // the label is visible, so null means the local checks passed.
            string Create(string first, string last, string email, string password, string confirm)
            {
                Type(page, "FirstNameEntry", first);
                Type(page, "LastNameEntry", last);
                Type(page, "EmailEntry", email);
                Type(page, "PasswordEntry", password);
                Type(page, "PasswordConfirmEntry", confirm);
                Tap(page, "CreateAnAccountButton");
                return error.IsVisible ? error.Text : null;
            }

            // A tap on the empty form already sets the error; the password check is reported ahead
            // of the name and email checks.
            Tap(page, "CreateAnAccountButton");
            Assert.Equal("Password is required.", error.Text);
            Assert.Equal("Password is required.", Create("", "", "", "", ""));
            // Mismatched passwords are reported even with every other field valid.
            Assert.Equal("Passwords do not match", Create("Bea", "Souza", "bea@example.com", "Secret1", "Secret2"));
            // An empty last name with an empty email gives the name message, so names are checked
            // before email.
            Assert.Equal("First Name & Last Name are required.", Create("Bea", "", "", "abcde", "abcde"));
            Assert.Equal("Email is required.", Create("Bea", "Souza", "", "abcde", "abcde"));
            // A five-character password passes the error label but shows the length label instead.
            // None of these refusals uses a dialog.
            Assert.False(tooShort.IsVisible);
            Create("Bea", "Souza", "bea@example.com", "abcde", "abcde");
            Assert.True(tooShort.IsVisible);
            Assert.Empty(UserDialogs.Shown);

            // An email already on the server passes every local check, so the label stays hidden
            // and the refusal comes as an alert.
            Assert.Null(Create("Ana", "Lima", "ana@example.com", "Secret1", "Secret1"));
            WaitFor(() => Alerts().Count == 1);
            Assert.Equal("This email is already taken.", Alerts()[0]);
            Assert.IsType<SignUpView>(app.MainPage);
            // The server still holds exactly two accounts, so the refused sign-up created none.
            lock (server.Store)
                Assert.Equal(2, server.Store.Accounts.Count);
        }

        [Fact]
        public void M4_ASignedInStartShowsTheStoredUserAndRefreshesTheProfileAndPhoto()
        {
            // Stores a lower-case first name that differs from the server's profile, so the menu
            // text shows whether it came from the store or the refresh.
            StoreSession("ann");
            new DatabaseService().Set(AppProperty.UserPhoto, Convert.ToBase64String(new byte[] { 1, 2, 3 }));
            RootPage root;
            // The server answers the profile refresh only once the menu is looked at.
            lock (server.Store)
            {
                // Everything checked inside the lock comes from the local store: the first name
                // capitalized for display, and the photo bytes saved before the start.
                root = Assert.IsType<RootPage>(Start().MainPage);
                Assert.Equal(new[] { "Welcome Ann", "ana@example.com" }, Texts(root.Master));
                Assert.Equal(new byte[] { 1, 2, 3 }, Bytes(((MenuPage)root.Master).ProfileImage.Source));
            }

            // The literal is the Base64 text of the three bytes stored before the start; a
            // different value means the refreshed photo was saved.
            WaitFor(() => Store.Get(AppProperty.UserPhoto) != "AQID");
            // The refresh also overwrites the stored name, phone and location with the server's
            // profile values.
            Assert.Equal(new[] { "Ana", "Lima", "5550100", "12" },
                new[] { AppProperty.FirstName, AppProperty.LastName, AppProperty.PhoneNumber, AppProperty.LocationId }.Select(Store.Get));
            // Once the menu is opened, its image must match byte for byte the image the server
            // holds under that id.
            root.IsPresented = true;
            lock (server.Store)
                Assert.Equal(server.Store.Images.Single(i => i.Id == Guid.Parse("6f1c2a7e-3b4d-4c5e-9a8b-1d2e3f405060")).Data, Bytes(((MenuPage)root.Master).ProfileImage.Source));
        }

        [Fact]
        public void M5_EachMenuItemOpensItsPagePaymentAgainOnlyClosesTheMenuAndSignOutAsks()
        {
            StoreSession();
            var app = Start();
            var root = (RootPage)app.MainPage;
            var list = ((MenuPage)root.Master).Menu;
            var items = Items(root);
            // Lets the start's background work finish, so later taps are not mixed with the
            // profile refresh or the announcement.
            Settle();
            // Opens the menu, taps the row of the given type by its index, checks that the menu
            // closes, and returns the detail's current page.
            Page Choose(PluginType type)
            {
                root.IsPresented = true;
                list.NotifyRowTapped(items.FindIndex(i => i.PluginType == type), null);
                Assert.False(root.IsPresented);
                return ((Xamarin.Forms.NavigationPage)root.Detail).CurrentPage;
            }

            // Choosing Payment while it is shown keeps the same page instance; choosing it again
            // after other pages builds a new one.
            var payment = Shown(app);
            Assert.Same(payment, Choose(PluginType.Payment));
            foreach (var page in Pages)
                Assert.IsType(page.Value, Choose(page.Key));
            Assert.NotSame(payment, Choose(PluginType.Payment));

            // The first sign-out confirmation is refused, so the session survives; the second is
            // accepted.
            UserDialogs.QueueAnswer(false);
            Choose(PluginType.SignOut);
            Assert.True(Store.IsAuthenticated);
            UserDialogs.QueueAnswer(true);
            Choose(PluginType.SignOut);
            Assert.Equal(new bool?[] { false, true }, UserDialogs.Shown.Where(d => d.Kind == "Confirm").Select(d => d.Answer));
            Assert.IsType<WelcomeView>(app.MainPage);
            Assert.False(Store.IsAuthenticated);
            // Sign-out sets the stored refresh token, email and first name to empty strings and
            // drops the in-memory access token.
            Assert.Equal(new[] { "", "", "" }, new[] { AppProperty.RefreshToken, AppProperty.Email, AppProperty.FirstName }.Select(Store.Get));
            Assert.True(string.IsNullOrEmpty(BaseService.AccessToken));
        }

        [Fact]
        public void M6_AnotherVersionPromptsToUpdateAndTheSameVersionShowsTheMessageOncePerDate()
        {
            StoreSession();
            UserDialogs.QueueAnswer(true);
            // With the installed version set to 1.9, the start shows an update confirmation, and
            // the queued yes opens the store listing address.
            Phone.VersionName = "1.9";
            Start();
            Settle();
            Assert.Equal("A new version of the BririVex app is available.", UserDialogs.Shown.Single(d => d.Kind == "Confirm").Message);
            Assert.StartsWith("https://play.google.com/store/apps/details?id=", Assert.Single(Forms.OpenedUris));

            // Two starts at 2.0 with an unchanged announcement must together alert it only once.
            Phone.VersionName = "2.0";
            Start();
            Start();
            lock (server.Store)
                server.Store.Announcements.Add(new Announcement { Platform = Studio.Entities.Platform.Android, Version = "2.0", Title = "News", Message = "Cards are back.", DateCreated = new DateTime(2024, 6, 1) });
            Start();
            Settle();
            Assert.Equal(new[] { Announced, "Cards are back." }, Alerts());
            Assert.Equal(new DateTime(2024, 6, 1), DateTime.Parse(Store.Get(AppProperty.UpgradeShownOn)));
            // Only the 1.9 start produced a confirmation; none of the 2.0 starts prompts an
            // update.
            Assert.Single(UserDialogs.Shown, d => d.Kind == "Confirm");
        }
    }
}
