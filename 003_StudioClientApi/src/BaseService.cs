/*
 * Holds the connection state that all service classes share, and the generic Request method they
 * call. The address, subdomain and tokens are static, so a value set once, such as SubdomainName
 * in Login, affects every service instance. Request creates a new HttpClient for each call and
 * adds the JSON Accept header, the version header and, when a token exists, a bearer header. It
 * then serializes any body as JSON and deserializes the reply into T.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Studio.Client.Api.Exceptions;
using Core = Studio.Core;

namespace Studio.Client.Api
{
	public abstract class BaseService
	{
        public static string baseURL = string.Empty;

        /// <summary>
        /// Setting: the address of the Studio API; when blank, the company's own address is used.
        /// </summary>
        public static string ApiAddress { get; set; }

        public static string SubdomainName { get; set; }
        public static string AccessToken { get; set; }
        public static string RefreshToken { get; set; }

        /// <summary>
        /// Each read rebuilds the address from ApiAddress or SubdomainName and overwrites the
        /// static field; a null SubdomainName throws here unless ApiAddress is set.
        /// </summary>
        public string BaseURL
        {
            get
            {
                baseURL = string.IsNullOrWhiteSpace(ApiAddress) ? $"https://api.{SubdomainName.ToLower()}.example" : ApiAddress;
                return baseURL;
            }
        }
        

        public async Task<T> Request<T>(string resource, HttpMethod method, object body = null, TimeSpan? timeOut = null)
        {
            try
            {
                // This new default T is returned when SubdomainName is blank and nothing is sent:
                // for example an empty JArray, so list methods give an empty list, or false for
                // bool. If T has no parameterless constructor, this throws and the caller gets an
                // ApiException.
                T serverResponse = (T)Activator.CreateInstance(typeof(T));
                // Only SubdomainName decides whether a request is sent; setting ApiAddress alone
                // sends nothing.
                if (!string.IsNullOrWhiteSpace(SubdomainName))
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.BaseAddress = new Uri($"{BaseURL}");
                        if (timeOut.HasValue)
                        {
                            client.Timeout = timeOut.Value;
                        }

                        HttpRequestMessage req = new HttpRequestMessage(method, resource);
                        client.DefaultRequestHeaders.Add("Accept", "application/json");
                        client.DefaultRequestHeaders.Add(Core.Versioning.HeaderName, Core.Versioning.CurrentValue.ToString());
                        if (!string.IsNullOrWhiteSpace(AccessToken))
                        {
                            client.DefaultRequestHeaders.Add("Authorization", $"Bearer {AccessToken}");
                        }

                        if (body != null)
                        {
                            req.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                        }

                        HttpResponseMessage response = await client.SendAsync(req);

                        if (response.IsSuccessStatusCode)
                        {
                            try
                            {
                                serverResponse = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                            }
                            catch (Exception)
                            {
                                // A reply that cannot be read as T reaches callers as an
                                // ApiException with this message.
                                throw new Exception("Failed to read response");
                            }
                        }
                        else
                        {
                            // A 401 stays an UnauthorizedException, which the first catch rethrows
                            // unwrapped so callers can tell it apart; every other failure becomes
                            // an ApiException.
                            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                            {
                                throw new UnauthorizedException();
                            }

                            var content = await response.Content?.ReadAsStringAsync();
                            throw new Exception($"Request failed ({response.StatusCode}): " + response.ReasonPhrase);
                        }
                    }
                }
                return serverResponse;
            }
            catch (UnauthorizedException)
            {
                throw;
            }
            catch(Exception e)
            {
                throw new ApiException(e.Message, e);
            }
        }
	}
}
