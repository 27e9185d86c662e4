/*
 * Carries an inventory item as sent to a kiosk, with price, MSRP, calories, stock count, an active
 * flag and optional image bytes and image id.
 */
using Newtonsoft.Json;
using System;

namespace Studio.Entities
{
    public class InventoryForKiosk
    {
        public long Id { get; set; }
        public int? QtyOnHand { get; set; }
        public string Barcode { get; set; }
        public int CategoryId { get; set; }
        public string Description { get; set; }
        public Guid? ImageId { get; set; }
        public byte[] Image { get; set; }
        public decimal? Price { get; set; }
        /// <summary>
        /// Defaults to true, so an item is shown unless set otherwise.
        /// </summary>
        public bool ShowInMenu { get; set; } = true;
        public string Name { get; set; }
        public int? Calories { get; set; }
        public decimal? MSRP { get; set; }
        public bool IsActive { get; set; }
    }
}
