/*
 * Exercises the payment-side screens end to end on a fresh install each time. Pages are reached as
 * a user would reach them, through buttons or a tapped refund notification, or through the app's
 * navigator where no such path exists. Helpers wait until a page is on top of the navigation stack
 * before the test types and taps. Checks read the alerts shown, the page's controls and view
 * model, and the server store's cards, refund requests and logged requests. ServerDown and the
 * network switch from PhoneTests drive the failure paths.
 */
using System;
using System.Globalization;
using System.Linq;
using Acr.UserDialogs;
using Android.Telephony;
using Autofac;
using Sylanex.Mobile.Droid;
using Sylanex.Mobile.Standard;
using Sylanex.Mobile.Standard.Controls;
using Sylanex.Mobile.Standard.SDK.Controls;
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.SDK.Mvvm;
using Sylanex.Mobile.Standard.ViewModels;
using Sylanex.Mobile.Standard.Views;
using Xamarin.Forms;
using Xunit;

namespace Studio.Tests
{
    /// <summary>
    /// The payment hint, add card, refund (and its text message) and browser screens (M7-M10, M12, D5),
    /// each from a new install started on the phone; pages come from the app's own navigator and view factory.
    /// </summary>
    public class ScreensPaymentTests : PhoneTests
    {
        /// <summary>A start signed in as Ana; the menu's announcement comes before the screen's own alerts.</summary>
        App StartSignedIn()
        {
            StoreSession();
            var app = Start();
            // Settling here lets the announcement alert come first, so LastAlert afterwards
            // returns the screen's own alerts.
            Settle();
            return app;
        }

        /// <summary>Pushes the view of TViewModel as the app does from outside the UI flow.</summary>
        static (TView, TViewModel) Open<TViewModel, TView>(App app) where TViewModel : ViewModelBase
        {
            // Blocks on the navigator's task and returns both the view on top and the view model
            // the navigator created, so bindings can be checked from both sides.
            var viewModel = CoreAutofacBootstrapper.Container.Resolve<INavigator>().PushToExternalAsync<TViewModel>().Result;
            return (Assert.IsType<TView>(Shown(app)), viewModel);
        }

        /// <summary>The add-card page, opened by the Payment page's button.</summary>
        static AddCardView OpenAddCard(App app)
        {
            // The tap navigates asynchronously, so the test waits for the page before returning
            // it.
            Tap(Shown(app), "AddCardButton");
            WaitFor(() => Shown(app) is AddCardView);
            return (AddCardView)Shown(app);
        }

        /// <summary>
        /// Formats the last alert as title, colon, space, message; an alert with an empty title
        /// therefore starts with a colon.
        /// </summary>
        static string LastAlert => Alerts(titled: true).Last();

        /// <summary>
        /// The card image's file name, or an empty string when no file image is set, so tests can
        /// compare against a plain string.
        /// </summary>
        static string Icon(AddCardView page) => (page.FindByName<Image>("CardImage").Source as FileImageSource)?.File ?? "";

        [Fact]
        public void M7_PaymentHintShowsOnceWhenTheCustomerHasCreditsAndCloseHidesIt()
        {
            var app = StartSignedIn();
            var payment = Assert.IsType<PaymentView>(Shown(app));
            var dimming = payment.FindByName<Grid>("opacityGrid");
            var popup = All(payment).OfType<Popup>().Single();
            // The page's own content sits in the popup layer, under the popup.
            var layer = Assert.IsType<AbsoluteLayout>(payment.Content);
            // The layer holds the dimming grid's parent first and the popup second, so the popup
            // is drawn above the dimmed content.
            Assert.Equal(new[] { dimming.Parent, popup }, layer.Children);
            Assert.Equal((payment, layer), (layer.Parent, dimming.Parent.Parent));
            WaitFor(() => popup.IsVisible && dimming.IsVisible);
            // The shown flag is stored as the text true once the hint has been displayed.
            WaitFor(() => Store.Get(AppProperty.IsPaymentViewDisplayed) == "true");

            // The close button is wired on the hint's own thread just after the flag is stored.
            var close = All(popup).OfType<Button>().Single();
            WaitFor(() => { Tap(close); return !popup.IsVisible; });
            Assert.False(dimming.IsVisible);

            // A later payment page (the app started again) does not ask for credits or show it.
            int Asked() => server.Store.Requests.Count(r => r.Path.StartsWith("/CustomerCredits"));
            Assert.Equal(1, Asked());
            payment = Assert.IsType<PaymentView>(Shown(Start()));
            Settle();
            Assert.False(All(payment).OfType<Popup>().Single().IsVisible);
            Assert.False(payment.FindByName<Grid>("opacityGrid").IsVisible);
            Assert.Equal(1, Asked());
        }

        [Fact]
        public void M8_AddCardShowsTheBrandWhileTypingSavesTheCardAndGoesBackToPayment()
        {
            // A day-first phone: this December's card is still good.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            var app = StartSignedIn();
            var page = OpenAddCard(app);
            var number = page.FindByName<LineEntry>("CardNumber");
            // Fifteen digits give no brand image; the sixteenth completes a number the app shows
            // as MasterCard.
            Type(number, "555555555555444");
            Assert.Equal("", Icon(page));
            Type(number, "4");
            Assert.Equal("cardmastercard.png", Icon(page));
            Type(page, "MmEntry", "12");
            // December of the current year, so the expiry is never in the past whatever the test
            // date.
            Type(page, "YyEntry", DateTime.Today.Year.ToString());
            Type(page, "CvvEntry", "123");

            Tap(page, "AddCardButton");
            WaitFor(() => Shown(app) is PaymentView);
            Assert.Contains("Card Saved: Your card has been added to your account", Alerts(titled: true));
            // The saved card keeps the last four digits, the brand and a token beginning with
            // tok_.
            var card = server.Store.CreditCards.Single(c => c.UserId == 1 && c.Last4 == "4444");
            Assert.Equal(Studio.Entities.CreditCardType.MasterCard, card.Type);
            Assert.StartsWith("tok_", card.Token);
        }

        [Fact]
        public void AddCardAlertsAMissingFieldABadNumberAPastDateAndAStripeRefusalInTurn()
        {
            var app = StartSignedIn();
            var page = OpenAddCard(app);
            var button = page.FindByName<Button>("AddCardButton");

            Type(page, "MmEntry", "12");
            Tap(button);
            // The alert names only the year, although the number and CVV are also empty.
            Assert.Equal("Missing information: Please provide the following: Expired Year", LastAlert);

            Type(page, "YyEntry", (DateTime.Today.Year - 1).ToString());
            Type(page, "CvvEntry", "123");
            // Every field is filled but the number fails and the date is last year; the number is
            // what is refused.
            Type(page, "CardNumber", "1234567890123456");
            Tap(button);
            Assert.Equal("Credit Card Number: Please enter a valid credit card number", LastAlert);

            // This number carries a VISA prefix, so the icon changes while typing, and the past
            // year is refused next.
            Type(page, "CardNumber", "4242424242424241");
            Assert.Equal("cardvisa.png", Icon(page));
            Tap(button);
            Assert.Equal("Card Expiration Date: Please enter a valid expiration date", LastAlert);

            // A VISA by its prefix and length, but not a number Stripe takes.
            Type(page, "YyEntry", (DateTime.Today.Year + 2).ToString());
            Tap(button);
            // The button is enabled again once the card request ends, which marks the refusal's
            // arrival.
            WaitFor(() => button.IsEnabled);
            Assert.Equal("CREDIT CARD: Your card number is incorrect.", LastAlert);
            Assert.DoesNotContain(server.Store.CreditCards, c => c.Last4 == "4241");
            Assert.Same(page, Shown(app));
        }

        /// <summary>
        /// The refund page and its button, opened from the page of transaction 1001 that a tapped
        /// refund notification shows.
        /// </summary>
        (RequestRefundView, Button) OpenRefund()
        {
            StoreSession();
            // The splash activity with a refund notification's extras opens the detail page of
            // transaction 1001; Settle then lets the notification work finish before the tap.
            var app = Start(typeof(SplashActivity), ("type", "TransactionRefunded"), ("notificationValue", "1001"), ("notificationId", "14"));
            WaitFor(() => (Shown(app).BindingContext as TransactionHistoryDetailViewModel)?.Transaction?.Id == 1001);
            Settle();
            Tap(Shown(app), "RequestRefundButton");
            WaitFor(() => Shown(app) is RequestRefundView);
            var page = (RequestRefundView)Shown(app);
            return (page, page.FindByName<Button>("RequestRefundButton"));
        }

        [Fact]
        public void M9_ARefundForOtherNeedsTextAndARequestIsSubmittedThanksTheUserAndDisablesTheButton()
        {
            var (page, button) = OpenRefund();
            // With the stored email blank, tapping does nothing, not even the loading dialog.
            Store.Set(AppProperty.Email, "");
            Tap(button);
            Assert.False(UserDialogs.IsLoading);
            Store.Set(AppProperty.Email, "ana@example.com");
            var reason = page.FindByName<Picker>("ReasonPicker");
            var other = page.FindByName<Entry>("OtherReasonEntry");
            Assert.False(other.IsVisible);
            // Choosing Other reveals the extra text entry, and the request is refused while that
            // entry is empty.
            reason.SelectedItem = "Other";
            Assert.True(other.IsVisible);
            Tap(button);
            Assert.Equal(": Please provide additional information for the reason of this request.", LastAlert);

            reason.SelectedItem = "Incorrect Charge";
            Assert.True(button.IsEnabled);
            Tap(button);
            WaitFor(() => Alerts().Any(a => a.Contains("Thank you")));
            Assert.Contains("We may contact you at ana@example.com ", Alerts().Single(a => a.Contains("Thank you")));
            Assert.False(button.IsEnabled);
            Assert.Equal("Your request has been submitted", button.Text);
            var request = server.Store.RefundRequests.Single();
            // The reason is sent with an underscore in place of its space, together with the
            // transaction and user 1.
            Assert.Equal((1001L, "Incorrect_Charge", 1L), (request.TransactionId, request.RefundType, request.UserId));
        }

        [Fact]
        public void D5_AnUnreachableServerOffersTheRefundAsATextMessageThatThePhoneSends()
        {
            var (page, button) = OpenRefund();
            page.FindByName<Picker>("ReasonPicker").SelectedItem = "Other";
            Type(page, "OtherReasonEntry", "Wrong item");
            // With the server unreachable and the confirmation answered yes, the refund goes out
            // as a text message instead.
            ServerDown();
            UserDialogs.QueueAnswer(true);
            Tap(button);
            WaitFor(() => Alerts().Contains("Your request was sent"));

            var offer = UserDialogs.Shown.Single(d => d.Kind == "Confirm");
            Assert.Equal(("Cannot reach the server", true), (offer.Title, offer.Answer));
            var text = Assert.Single(SmsManager.Default.Sent);
            Assert.Equal("5550100199", text.To);
            // The message carries the stored first and last names and the user id.
            Assert.Equal("Hi this is Ana Lima ID : 1 at , i would like to request a refund because of Other - Wrong item", text.Text);
            // Nothing reaches the server and the button stays enabled, unlike after a submitted
            // request.
            Assert.Empty(server.Store.RefundRequests);
            Assert.True(button.IsEnabled);
        }

        [Fact]
        public void M10_ABrowserAddressWithoutASchemeGetsHttp()
        {
            var (page, viewModel) = Open<BrowserViewModel, BrowserView>(StartSignedIn());
            var address = page.FindByName<Entry>("UrlEntry");
            Type(address, "example.com/menu");
            Assert.Equal("http://example.com/menu", viewModel.UrlId);
            Assert.Equal("http://example.com/menu", address.Text);
            Assert.Equal("http://example.com/menu", ((UrlWebViewSource)page.FindByName<WebView>("Browser").Source).Url);

            // An address that already has a scheme is kept as typed.
            address.Text = "https://example.com/";
            Assert.Equal("https://example.com/", viewModel.UrlId);
        }

        [Fact]
        public void M12_CardFieldsAreCutToTheirMaxLengthAndTheSignInPasswordIsClearedOnTap()
        {
            var app = Start();
            Tap(app.MainPage, "SignInButton");
            var signIn = Assert.IsType<SignInView>(app.MainPage);
            Type(signIn, "PasswordEntry", "Passw0rd!");
            Tap(signIn, "SignInButton");
            // The sign-in tap clears the password entry even though no email was entered.
            Assert.Equal("", signIn.FindByName<Entry>("PasswordEntry").Text);

            var page = OpenAddCard(StartSignedIn());
            var viewModel = (AddCardViewModel)page.BindingContext;
            var fields = new[] { "CardNumber", "MmEntry", "YyEntry", "CvvEntry" }.Select(name => page.FindByName<LineEntry>(name)).ToList();
            foreach (var field in fields)
                Type(field, new string('4', field.MaxLength + 2));
            // The lengths 19, 2, 4 and 4 are the four MaxLength values, and the view model holds
            // the cut text too.
            Assert.Equal(new[] { 19, 2, 4, 4 }, fields.Select(f => f.Text.Length));
            Assert.Equal(new string('4', 19), viewModel.CardNumber);
            Assert.Equal("44", viewModel.ExpirationMonth);
        }
    }
}
