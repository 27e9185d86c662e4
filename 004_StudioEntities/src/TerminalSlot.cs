/*
 * A numbered slot on a terminal; a null InventoryId means the slot holds no inventory item.
 */
using System;

namespace Studio.Entities
{
    public class TerminalSlot
    {
        public long TerminalId { get; set; }
        public int Slot { get; set; }
        public Nullable<long> InventoryId { get; set; }

        public virtual Terminal Terminal { get; set; }
        public virtual Inventory Inventory { get; set; }
    }
}
