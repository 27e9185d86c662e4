/*
 * Checks rules the client services share, against a fresh local server: how Login turns each
 * failure into an exception and message, that calls carry the user's token and the API version,
 * how a QR string is parsed, and how sign-up reports an email that is already taken.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Studio.Client.Api;
using Studio.Client.Api.Exceptions;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The rules the client's jobs rest on (C1 status mapping, C13 every call, C4 QR codes, sign-up).</summary>
    public class ClientApiRuleTests : ClientApiServerTests
    {
        [Fact]
        public async Task LoginMapsEachStatus()
        {
            var auth = new AuthenticateService();
            // A wrong password maps to its own message.
            var refused = await Assert.ThrowsAsync<ApiLoginException>(() => auth.Login("bririvex", "ana@example.com", "wrong"));
            Assert.Equal("The user name or password is incorrect.", refused.Message);

            // Deactivating the seeded user makes correct credentials fail with a different
            // message, so the two cases can be told apart.
            server.Store.Accounts.Single(a => a.User.Id == 1).User.Active = false;
            var unauthorized = await Assert.ThrowsAsync<ApiLoginException>(() => auth.Login("bririvex", "ana@example.com", "Passw0rd!"));
            Assert.Equal("Invalid email or password", unauthorized.Message);

            // Pointing the client at an unknown path yields a plain ApiException whose inner
            // exception names the HTTP status.
            BaseService.ApiAddress = server.Url + "nothing-here/";
            var other = await Assert.ThrowsAsync<ApiException>(() => auth.Login("bririvex", "ana@example.com", "Passw0rd!"));
            Assert.Contains("NotFound", other.InnerException.Message);
        }

        [Fact]
        public async Task EveryCallSendsBearerAndVersionAndMapsFailures()
        {
            // Without SignIn the token is null, and the call fails as UnauthorizedException.
            await Assert.ThrowsAsync<UnauthorizedException>(() => new CreditCardService().GetAllCreditCardsAsync());

            await SignIn();
            var transaction = await new TransactionService().GetTransactionAsync(1001);
            Assert.Equal(7.50m, transaction.TotalAmount);
            // The server logs each request with the user resolved from the bearer token and with
            // the version sent, which must equal Core.Versioning.CurrentValue.
            var sent = server.Store.Requests.Last();
            Assert.Equal(1, sent.UserId);
            Assert.Equal(Core.Versioning.CurrentValue.ToString(), sent.ApiVersion);

            var missing = await Assert.ThrowsAsync<ApiException>(() => new TransactionService().GetTransactionAsync(9999));
            Assert.Contains("NotFound", missing.Message);

            // A token the server does not accept still fails as UnauthorizedException, even though
            // SignIn left a refresh token in place.
            BaseService.AccessToken = "revoked";
            await Assert.ThrowsAsync<UnauthorizedException>(() => new TransactionService().GetTransactionAsync(1001));
        }

        [Fact]
        public async Task QrCodeDropsThePrefixAndRefusesAnAllZeroId()
        {
            await SignIn();
            var credits = new CreditService();
            // An uppercase prefix and id are accepted as well.
            Assert.Equal(5.00m, (await credits.GetCreditFromQrcode("ORB-5D0C6A1E-2F3B-4A4C-8D5E-6F708192A3B4")).Amount);

            // Comparing the request counts before and after shows that Guid.Empty is refused with
            // a plain Exception before anything is sent.
            var before = server.Store.Requests.Count;
            var refused = await Assert.ThrowsAsync<Exception>(() => credits.GetCreditFromQrcode("orb-" + Guid.Empty));
            Assert.Equal("Invalid Credit", refused.Message);
            Assert.Equal(before, server.Store.Requests.Count);
        }

        [Fact]
        public async Task SignUpCreatesAnAccountAndATakenEmailIsAConflict()
        {
            var signUp = new SignUpService();
            Assert.NotEqual(0, await signUp.SignupAsync("Caio", "Melo", "caio@example.com", "s3cret!"));
            await SignIn("caio@example.com", "s3cret!");
            Assert.Equal("Melo", (await new UserService().GetUserAsync()).LastName);

            // The same address in other letter case counts as taken, and the conflict shows in the
            // ApiException message.
            var taken = await Assert.ThrowsAsync<ApiException>(() => signUp.SignupAsync("Ana", "Lima", "ANA@example.com", "another1"));
            Assert.Contains("Conflict", taken.Message);
        }
    }
}
