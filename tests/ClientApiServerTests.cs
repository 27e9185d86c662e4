using System;
using System.Threading.Tasks;
using Studio.Client.Api;
using StudioApi;

namespace Studio.Tests
{
    /// <summary>
    /// Each test gets a fresh stand-in Studio API (seed data only) and a signed-out client pointed at it.
    /// </summary>
    public abstract class ClientApiServerTests : IDisposable
    {
        protected readonly StudioApiServer server = StudioApiServer.Start();

        protected ClientApiServerTests()
        {
            BaseService.ApiAddress = server.Url;
            BaseService.SubdomainName = "bririvex";
            BaseService.AccessToken = null;
            BaseService.RefreshToken = null;
        }

        /// <summary>Signs in as the app does: Login, then the tokens go to BaseService.</summary>
        protected async Task SignIn(string email = "ana@example.com", string password = "Passw0rd!")
        {
            var response = await new AuthenticateService().Login("bririvex", email, password);
            BaseService.AccessToken = response.access_token;
            BaseService.RefreshToken = response.refresh_token;
        }

        public virtual void Dispose()
        {
            BaseService.ApiAddress = null;
            BaseService.SubdomainName = null;
            BaseService.AccessToken = null;
            BaseService.RefreshToken = null;
            server.Dispose();
        }
    }
}
