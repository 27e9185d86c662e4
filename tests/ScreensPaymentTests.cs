using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Autofac;
using Studio.Client.Api;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.Controls;
using Sylanex.Mobile.Standard.Layouts.MasterDetail;
using Sylanex.Mobile.Standard.SDK.Controls;
using Sylanex.Mobile.Standard.SDK.Models.DataModels;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.SDK.Services;
using Sylanex.Mobile.Standard.Services;
using Sylanex.Mobile.Standard.ViewModels;
using Sylanex.Mobile.Standard.Views;
using Xamarin.Forms;
using Xunit;

namespace Studio.Tests
{
    /// <summary>
    /// The payment hint, add card, refund and browser screens (M7-M10, M12), each started from App
    /// against the stand-in Studio API; pages come from the app's own navigator and view factory.
    /// </summary>
    public class ScreensPaymentTests : ClientApiServerTests
    {
        /// <summary>
        /// A new data folder with the tables the Android head's DatabaseSetup creates, and a start
        /// of App on it: signed in as Ana (the session a sign-in stores), or signed out.
        /// </summary>
        async Task<App> Start(bool signedIn)
        {
            UserDialogs.Clear();
            App.DbPath = Directory.CreateTempSubdirectory("screens").FullName;
            var properties = new DataAccessHelpers<DatabaseProperty>(DatabaseOption.Sylanex);
            properties.CreateTable();
            properties.Close();
            var pages = new DataAccessHelpers<Pages>(DatabaseOption.Sylanex);
            pages.CreateTable();
            pages.Close();
            if (signedIn)
            {
                await SignIn();
                var store = new DatabaseService();
                store.Set(AppProperty.CompanyName, "bririvex");
                store.Set(AppProperty.UserId, "1");
                store.Set(AppProperty.AccessToken, BaseService.AccessToken);
                store.Set(AppProperty.RefreshToken, BaseService.RefreshToken);
                store.Set(AppProperty.Email, "ana@example.com");
                store.Set(AppProperty.FirstName, "Ana");
            }
            StripeService.ApiBase = server.Url;
            Forms.Init(new Android.Content.Context(), null);
            var app = new App(App.DbPath, typeof(PaymentViewModel), "UA-TEST", "BririVex App", "id", "2.0");
            if (signedIn)
            {
                // The menu's start shows the day's announcement; its alert comes before the screen's own.
                await Until(() => Alerts().Any(a => a.StartsWith("What's new")));
            }
            return app;
        }

        static IContainer Container => CoreAutofacBootstrapper.Container;

        /// <summary>The page on top of the menu's detail.</summary>
        static Page Shown(App app) => ((Xamarin.Forms.NavigationPage)Assert.IsType<RootPage>(app.MainPage).Detail).CurrentPage;

        /// <summary>Pushes the view of TViewModel as the app does from outside the UI flow.</summary>
        static async Task<(TView, TViewModel)> Open<TViewModel, TView>(App app) where TViewModel : ViewModelBase
        {
            var viewModel = await Container.Resolve<INavigator>().PushToExternalAsync<TViewModel>();
            var view = Assert.IsType<TView>(Shown(app));
            return (view, viewModel);
        }

        /// <summary>Types the text one key at a time after what the entry holds.</summary>
        static void Type(Entry entry, string text)
        {
            foreach (var key in text)
                entry.Text = (entry.Text ?? "") + key;
        }

        static void Tap(Button button) => ((IButtonController)button).SendClicked();

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
                await Task.Delay(20);
            Assert.True(done());
        }

        static List<string> Alerts() => UserDialogs.Shown.Where(d => d.Kind == "Alert").Select(d => d.Title + ": " + d.Message).ToList();

        static IEnumerable<Element> All(Element element)
        {
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in All(child))
                    yield return descendant;
        }

        static string Icon(AddCardView page) => (page.FindByName<Image>("CardImage").Source as FileImageSource)?.File ?? "";

        [Fact]
        public async Task M7_PaymentHintShowsOnceWhenTheCustomerHasCreditsAndCloseHidesIt()
        {
            var app = await Start(signedIn: true);
            var payment = Assert.IsType<PaymentView>(Shown(app));
            var dimming = payment.FindByName<Grid>("opacityGrid");
            var popup = All(payment).OfType<Popup>().Single();
            await Until(() => popup.IsVisible && dimming.IsVisible);
            await Until(() => new DatabaseService().Get(AppProperty.IsPaymentViewDisplayed) == "true");

            // The close button is wired on the hint's own thread just after the flag is stored.
            var close = All(popup).OfType<Button>().Single();
            await Until(() => { Tap(close); return !popup.IsVisible; });
            Assert.False(dimming.IsVisible);

            // A later payment page (the app started again) does not ask for credits or show it.
            int Asked() => server.Store.Requests.Count(r => r.Path.StartsWith("/CustomerCredits"));
            Assert.Equal(1, Asked());
            app = new App(App.DbPath, typeof(PaymentViewModel), "UA-TEST", "BririVex App", "id", "2.0");
            payment = Assert.IsType<PaymentView>(Shown(app));
            await Task.Delay(1000);
            Assert.False(All(payment).OfType<Popup>().Single().IsVisible);
            Assert.False(payment.FindByName<Grid>("opacityGrid").IsVisible);
            Assert.Equal(1, Asked());
        }

        [Fact]
        public async Task M8_AddCardShowsTheBrandWhileTypingSavesTheCardAndGoesBackToPayment()
        {
            var app = await Start(signedIn: true);
            var (page, _) = await Open<AddCardViewModel, AddCardView>(app);
            var number = page.FindByName<LineEntry>("CardNumber");
            Type(number, "555555555555444");
            Assert.Equal("", Icon(page));
            Type(number, "4");
            Assert.Equal("cardmastercard.png", Icon(page));
            Type(page.FindByName<LineEntry>("MmEntry"), "12");
            Type(page.FindByName<LineEntry>("YyEntry"), (DateTime.Today.Year + 2).ToString());
            Type(page.FindByName<LineEntry>("CvvEntry"), "123");

            Tap(page.FindByName<Button>("AddCardButton"));
            await Until(() => Shown(app) is PaymentView);
            Assert.Contains("Card Saved: Your card has been added to your account", Alerts());
            var card = server.Store.CreditCards.Single(c => c.UserId == 1 && c.Last4 == "4444");
            Assert.Equal(Studio.Entities.CreditCardType.MasterCard, card.Type);
            Assert.StartsWith("tok_", card.Token);
        }

        [Fact]
        public async Task AddCardAlertsAMissingFieldABadNumberAPastDateAndAStripeRefusalInTurn()
        {
            var app = await Start(signedIn: true);
            var (page, _) = await Open<AddCardViewModel, AddCardView>(app);
            var number = page.FindByName<LineEntry>("CardNumber");
            var year = page.FindByName<LineEntry>("YyEntry");
            var button = page.FindByName<Button>("AddCardButton");

            Type(page.FindByName<LineEntry>("MmEntry"), "12");
            Tap(button);
            Assert.Equal("Missing information: Please provide the following: Expired Year", Alerts().Last());

            Type(year, (DateTime.Today.Year - 1).ToString());
            Type(page.FindByName<LineEntry>("CvvEntry"), "123");
            Type(number, "1234567890123456");
            Tap(button);
            Assert.Equal("Credit Card Number: Please enter a valid credit card number", Alerts().Last());

            number.Text = "";
            Type(number, "4242424242424241");
            Assert.Equal("cardvisa.png", Icon(page));
            Tap(button);
            Assert.Equal("Card Expiration Date: Please enter a valid expiration date", Alerts().Last());

            // A VISA by its prefix and length, but not a number Stripe takes.
            year.Text = "";
            Type(year, (DateTime.Today.Year + 2).ToString());
            Tap(button);
            await Until(() => button.IsEnabled);
            Assert.Equal("CREDIT CARD: Your card number is incorrect.", Alerts().Last());
            Assert.DoesNotContain(server.Store.CreditCards, c => c.Last4 == "4241");
            Assert.Same(page, Shown(app));
        }

        /// <summary>The refund page of transaction 1001, opened as the app opens a transaction's page.</summary>
        async Task<(RequestRefundView, RequestRefundViewModel)> OpenRefund(App app)
        {
            var (page, viewModel) = await Open<RequestRefundViewModel, RequestRefundView>(app);
            viewModel.Transaction = await Container.Resolve<ITransactionService>().GetTransactionAsync(1001);
            return (page, viewModel);
        }

        [Fact]
        public async Task M9_ARefundRequestIsSubmittedThanksTheUserAndDisablesTheButton()
        {
            var app = await Start(signedIn: true);
            var (page, _) = await OpenRefund(app);
            page.FindByName<Picker>("ReasonPicker").SelectedItem = "Incorrect Charge";
            var button = page.FindByName<Button>("RequestRefundButton");
            Assert.True(button.IsEnabled);

            Tap(button);
            await Until(() => Alerts().Any(a => a.Contains("Thank you")));
            Assert.Contains("We may contact you at ana@example.com ", Alerts().Single(a => a.Contains("Thank you")));
            Assert.False(button.IsEnabled);
            Assert.Equal("Your request has been submitted", button.Text);
            var request = server.Store.RefundRequests.Single();
            Assert.Equal((1001L, "Incorrect_Charge", 1L), (request.TransactionId, request.RefundType, request.UserId));
        }

        [Fact]
        public async Task RefundForOtherNeedsTextAndAnUnreachableServerOffersATextMessageThatIsSent()
        {
            // The Android head's text messages, as its [assembly: Dependency] registers them.
            DependencyService.Register<ISmsService, Sylanex.Mobile.Droid.Plugins.SmsService_Droid>();
            Android.Telephony.SmsManager.Default.Sent.Clear();
            var app = await Start(signedIn: true);
            var (page, _) = await OpenRefund(app);
            var other = page.FindByName<Entry>("OtherReasonEntry");
            Assert.False(other.IsVisible);
            page.FindByName<Picker>("ReasonPicker").SelectedItem = "Other";
            Assert.True(other.IsVisible);
            var button = page.FindByName<Button>("RequestRefundButton");

            Tap(button);
            Assert.Equal(": Please provide additional information for the reason of this request.", Alerts().Last());

            Type(other, "Wrong item");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            BaseService.ApiAddress = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            UserDialogs.QueueAnswer(true);
            Tap(button);
            await Until(() => Alerts().Contains(": Your request was sent"));

            var offer = UserDialogs.Shown.Single(d => d.Kind == "Confirm");
            Assert.Equal(("Cannot reach the server", true), (offer.Title, offer.Answer));
            var text = Assert.Single(Android.Telephony.SmsManager.Default.Sent);
            Assert.Equal("5550100199", text.To);
            Assert.EndsWith("ID : 1 at , i would like to request a refund because of Other - Wrong item", text.Text);
            Assert.Empty(server.Store.RefundRequests);
            Assert.True(button.IsEnabled);
        }

        [Fact]
        public async Task M10_ABrowserAddressWithoutASchemeGetsHttp()
        {
            var app = await Start(signedIn: true);
            var (page, viewModel) = await Open<BrowserViewModel, BrowserView>(app);
            var address = page.FindByName<Entry>("UrlEntry");
            Type(address, "example.com/menu");
            Assert.Equal("http://example.com/menu", viewModel.UrlId);
            Assert.Equal("http://example.com/menu", address.Text);
            Assert.Equal("http://example.com/menu", ((UrlWebViewSource)page.FindByName<WebView>("Browser").Source).Url);

            address.Text = "https://example.com/";
            Assert.Equal("https://example.com/", viewModel.UrlId);
        }

        [Fact]
        public async Task M12_CardFieldsAreCutToTheirMaxLengthAndTheSignInPasswordIsClearedOnTap()
        {
            var app = await Start(signedIn: false);
            Tap(app.MainPage.FindByName<Button>("SignInButton"));
            var signIn = Assert.IsType<SignInView>(app.MainPage);
            var password = signIn.FindByName<LineEntry>("PasswordEntry");
            Type(password, "Passw0rd!");
            Tap(signIn.FindByName<Button>("SignInButton"));
            Assert.Equal("", password.Text);

            app = await Start(signedIn: true);
            var (page, viewModel) = await Open<AddCardViewModel, AddCardView>(app);
            var fields = new[] { "CardNumber", "MmEntry", "YyEntry", "CvvEntry" }.Select(name => page.FindByName<LineEntry>(name)).ToList();
            foreach (var field in fields)
                Type(field, new string('4', field.MaxLength + 2));
            Assert.Equal(new[] { 19, 2, 4, 4 }, fields.Select(f => f.Text.Length));
            Assert.Equal(new string('4', 19), viewModel.CardNumber);
            Assert.Equal("44", viewModel.ExpirationMonth);
        }
    }
}
