/*
 * Summarizes a location for a terminal: name, address text, tax and surcharge, and nullable flags
 * for background, logo, surcharge activation and mobile and QR code display.
 */
namespace Studio.Entities
{
    public class ReadyLocation
    {

        public string LocationName { get; set; }
        public string Address { get; set; }
        public double? SalesTax { get; set; }
        public double? MobileSurcharge { get; set; }
        public long TerminalId { get; set; }
        public long LocationId { get; set; }
        public bool? HasBackgroundForLocation { get; set; }
        public bool? HasLogoForLocation { get; set; }
        public bool? IsMobileSurchargeActivated { get; set; }
        public bool? DisplayMobileElement { get; set; }
        public bool? DisplayQrCodeElement { get; set; }
    }
}
