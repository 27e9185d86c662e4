/*
 * A promotion with a start and expiry time, an optional discount that isPercent marks as a
 * percentage or an amount, and QR code text.
 */
using System;

namespace Studio.Entities
{
    public class Special
    {
        public long Id { get; set; }
        public string Title { get; set; }
        public DateTimeOffset Started { get; set; }
        public DateTimeOffset Expires { get; set; }
        public string Description { get; set; }
        public decimal? DiscountAmount { get; set; }
        public bool isPercent { get; set; }
        public string QRCodeData { get; set; }
    }
}
