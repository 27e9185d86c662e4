/*
 * Holds image bytes together with their MIME type.
 */
using Newtonsoft.Json;

namespace Studio.Entities
{
    public class PictureObject
    {
        public byte[] ImageData { get; set; }

        public string ImageMime { get; set; }
    }
}
