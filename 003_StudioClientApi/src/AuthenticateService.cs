/*
 * Gets and renews bearer tokens by posting form-encoded password or refresh_token grants straight
 * to the Token endpoint, without BaseService.Request. Login stores the company name in the static
 * SubdomainName, so every later call from any service goes to that company's address. The
 * AuthResponse is returned to the caller, and this code does not set AccessToken. Login turns
 * failures into ApiLoginException or ApiException, while RefreshAuthToken reports failure only by
 * returning null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Client.Api.Exceptions;
using Newtonsoft.Json;
using Studio.Entities.Pcl.Authenticate;
using Core = Studio.Core;

namespace Studio.Client.Api
{
	public class AuthenticateService : BaseService, IAuthenticateService
	{
        public async Task<AuthResponse> Login(string companyName, string username, string password)
        {
            try
            {
                // This must happen before BaseURL is read on the next line, because BaseURL builds
                // the address from this static value.
                SubdomainName = companyName;
                using var httpClient = new HttpClient { BaseAddress = new Uri($"{BaseURL}") };
                // Accept is sent as a form field in the body, not as an HTTP header.
                var req = new HttpRequestMessage(HttpMethod.Post, "Token")
                {
                    Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("username", username),
                        new KeyValuePair<string, string>("password", password),
                        new KeyValuePair<string, string>("grant_type", "password"),
                        new KeyValuePair<string, string>("Accept","application/json"),
                    })
                };

                req.Headers.Add(Core.Versioning.HeaderName, Core.Versioning.CurrentValue.ToString());
                using var response = await httpClient.SendAsync(req);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return JsonConvert.DeserializeObject<AuthResponse>(await response.Content.ReadAsStringAsync());
                }
                
                if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    var errorResult = new
                    {
                        error_description = string.Empty
                    };
                    // Only the error_description field of the JSON body is kept, so the server's
                    // own wording reaches the caller in ApiLoginException.
                    var message = JsonConvert.DeserializeAnonymousType(content, errorResult);
                    throw new ApiLoginException(message.error_description);
                }

                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    throw new ApiLoginException("Invalid email or password");
                }

                // Any other status that has a body ends in an ApiException carrying the status and
                // the body text.
                var respContent = "";
                if (response.Content != null)
                {
                    respContent = await response.Content.ReadAsStringAsync();
                    throw new ApiException($"Invalid response from server ({response.StatusCode}): {respContent}");
                }
            }
            catch (Exception e) when (!(e is ApiLoginException))
            {
                throw new ApiException("There was an error with the login attempt", e);
            }
            
            // Reached only when the status is none of the handled ones and the response has no
            // content.
            return null;
        }

        public async Task<AuthResponse> RefreshAuthToken(string refreshToken)
        {
            // Uses whatever SubdomainName is already set and sends no version header. Errors are
            // not wrapped, and any status other than 200 returns null.
            using var httpClient = new HttpClient { BaseAddress = new Uri($"{BaseURL}") };
            var req = new HttpRequestMessage(HttpMethod.Post, "Token");
            req.Content = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("grant_type", "refresh_token"),
                        new KeyValuePair<string, string>("refresh_token", refreshToken),
                        new KeyValuePair<string, string>("Accept","application/json")
                    });

            using var response = await httpClient.SendAsync(req);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<AuthResponse>(await response.Content.ReadAsStringAsync());
            }
            return null;
        }
	}
}
