/*
 * Fetches an image's bytes and MIME type by id, or builds a link for it.
 */
using System;
using System.Threading.Tasks;
using Studio.Client.Api.Models;

namespace Studio.Client.Api
{
    public interface IImageService
    {
        Task<ImageResponse> GetImage(Guid id);
        string GetLinkFromImageId(Guid id);
    }
}
