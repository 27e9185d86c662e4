/*
 * Describes a service at a terminal and location, with the location's name and address, the
 * service name, and a photo with its MIME type.
 */
namespace Studio.Entities.Services
{
    public class ServicesReadyForInstall
    {
        public long TerminalId { get; set; }

        public long LocationId { get; set; }

        public string LocationName { get; set; }

        public string ServiceName { get; set; }

        public byte[] ServicePhoto { get; set; }

        public string ServicePhotoMime { get; set; }

        public string Address { get; set; }
    }
}
