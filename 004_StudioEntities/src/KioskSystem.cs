/*
 * Gathers kiosk inventory, categories, slots and image recognition groups with color, sales tax,
 * mobile surcharge and display settings.
 */
using Studio.Entities;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class KioskSystem
    {
        public List<Inventory> Inventory { get; set; }
        public List<InventoryCategory> Categories { get; set; }
        /// <summary>
        /// Color strings start empty rather than null, while the nullable numbers and flags stay
        /// null until set.
        /// </summary>
        public string FontTextColor { get; set; } = string.Empty;
        public string NavigationBackground { get; set; } = string.Empty;
        public string NavigationTextColor { get; set; } = string.Empty;
        public double? SalesTax { get; set; }
        public double? MobileSurcharge { get; set; }
        public string MercuryOperatorId { get; set; }
        public bool? IsMobileSurchargeActivated { get; set; }
        public bool? DisplayMobileElement { get; set; }
        public bool? DisplayQrCodeElement { get; set; }

        public List<TerminalSlot> Slots { get; set; }
        public List<InventoryImageRecognitionGroup> ImageRecognitionGroups { get; set; }
    }
}
