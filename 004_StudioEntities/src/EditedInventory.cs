/*
 * Marks an inventory item as updated from one terminal, with the update time.
 */
using System;

namespace Studio.Entities
{
    public class EditedInventory
    {
        public long InventoryId { get; set; }
        public long TerminalId { get; set; }
        public System.DateTimeOffset DateUpdated { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual Terminal Terminal { get; set; }
    }
}
