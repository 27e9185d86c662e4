/*
 * Holds one inventory item's price and reset modifier within a location and service, keyed by the
 * three ids. It also records the last update time and an optional updating user, with navigation
 * properties to each related record.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LocationServiceInventory
    {
        public long LocationId { get; set; }
        public long ServiceId { get; set; }
        public long InventoryId { get; set; }
        public decimal? Price { get; set; }
        public decimal? ResetModifier { get; set; }
        public DateTimeOffset? Updated { get; set; }
        public long? UpdatedBy { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual Location Location { get; set; }
        public virtual Service Service { get; set; }
        public virtual User User { get; set; }
        /// <summary>
        /// NotMapped, so Entity Framework neither reads nor writes this field or the three below.
        /// On any row loaded from the database they stay null until code sets them.
        /// </summary>
        [NotMapped]
        public decimal? BasePrice { get; set; }
        [NotMapped]
        public string Name { get; set; }
        [NotMapped]
        public int? Qty { get; set; }
        [NotMapped]
        public int? RequestedQty { get; set; }
    }
}
