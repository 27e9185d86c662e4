/*
 * Image bytes paired with their MIME type, as IImageService.GetImage returns them.
 */
namespace Studio.Client.Api.Models
{
    public class ImageResponse
    {
        public byte[] ImageData { get; set; }
        public string MimeType { get; set; }
    }
}
