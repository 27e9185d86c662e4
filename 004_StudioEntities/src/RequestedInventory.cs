/*
 * A user's request for a quantity of one inventory item for a location service mapping, tied to a
 * ticket. Approved is a nullable int, so an unset value stays distinct from any stored approval
 * value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class RequestedInventory
    {
        public long TicketId { get; set; }
        public long InventoryId { get; set; }
        public int Qty { get; set; }
        public long UserId { get; set; }
        public long LocationServiceMappingId { get; set; }
        public int? Approved { get; set; }
        public virtual Inventory Inventory { get; set; }
        public virtual User User { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }
        public virtual Ticket Ticket { get; set; }
    }
}
