/*
 * Drives the phone app through the shared Start and Tap helpers. Each Start boots the app again on
 * the same phone, so later steps see what earlier steps left behind, including the values written
 * to Store between starts.
 */
using Sylanex.Mobile.Standard.SDK.Models.Enums;
using Sylanex.Mobile.Standard.ViewModels;
using Sylanex.Mobile.Standard.Views;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The signed-out start (M1) and the local store across starts (M11), on the phone.</summary>
    public class AppTests : PhoneTests
    {
        [Fact]
        public void FreshStartShowsWelcomeThatLeadsToSignInAndSignUp()
        {
            var app = Start();
            Assert.IsType<WelcomeView>(app.MainPage);
            Tap(app.MainPage, "SignInButton");
            Assert.IsType<SignInViewModel>(Assert.IsType<SignInView>(app.MainPage).BindingContext);

            // Starting again returns to the welcome page, so the second button is tapped from a
            // fresh page and not from the sign-in page.
            app = Start();
            Tap(app.MainPage, "CreateAnAccountButton");
            Assert.IsType<SignUpViewModel>(Assert.IsType<SignUpView>(app.MainPage).BindingContext);
        }

        [Fact]
        public void LocalStoreKeepsValuesAcrossStartsAndABlankTokenIsSignedOut()
        {
            Start();
            Store.Set(AppProperty.Email, "ana@example.com");
            // A token of only whitespace is written so that the next start can show it counts as
            // no session.
            Store.Set(AppProperty.AccessToken, " ");

            var app = Start();
            Assert.Equal("ana@example.com", Store.Get(AppProperty.Email));
            Assert.Equal("", Store.Get(AppProperty.LocationId));
            Assert.False(Store.IsAuthenticated);
            Assert.IsType<WelcomeView>(app.MainPage);
        }
    }
}
