/*
 * Fetches image bytes by id, trying a direct image host first and falling back to the API's image
 * resource. The HttpClient and the reachability flag are static, so all instances share one client
 * and one flag.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Client.Api.Models;

namespace Studio.Client.Api
{
    public class ImageService : BaseService, IImageService
    {
        private static HttpClient httpClient;
        private static bool canReachAzureUrl = true;

        private readonly string imageUrlBase = "https://images.example";
        private readonly string container = "images";

        public async Task<ImageResponse> GetImage(Guid id)
        {
            if (canReachAzureUrl)
            {
                try
                {
                    if (httpClient == null)
                    {
                        httpClient = new HttpClient { BaseAddress = new Uri(imageUrlBase) };
                    }

                    var response = await httpClient.GetAsync($"{container}/{id.ToString()}");
                    // A non-success status falls through to the API for this call only.
                    if (response.IsSuccessStatusCode)
                    {
                        var imageData = await response.Content.ReadAsByteArrayAsync();
                        return new ImageResponse
                        {
                            ImageData = imageData,
                            MimeType = response.Content.Headers?.ContentType?.MediaType
                        };
                    }
                }
                catch (Exception)
                {
                    // Any exception switches the direct host off for every later call in the
                    // process; a failed status does not.
                    canReachAzureUrl = false;
                }
            }

            return await Request<ImageResponse>($"image/{id}", HttpMethod.Get);
        }

        public string GetLinkFromImageId(Guid id)
        {
            // Builds the same address that GetImage fetches from: base, container, then id.
            return $"{imageUrlBase}/{container}/{id.ToString()}";
        }
    }
}
