/*
 * Holds a result row with a nullable transaction date, mapping and inventory ids, and two nullable
 * counts: ItemCount as an int and Count as a long.
 */
using System;

namespace Studio.Entities
{
    public class DeliveryDayPurchas
    {
        public Nullable<System.DateTime> TransactionDate { get; set; }
        public long LocationServiceMappingId { get; set; }
        public long InventoryId { get; set; }
        public Nullable<int> ItemCount { get; set; }
        public Nullable<long> Count { get; set; }
    }
}
