/*
 * Holds one pending invoice line for a location, with a nullable quantity, unit price, tax and
 * total. It also has a SalesOrderItemType and nullable inventory and service ids.
 */
namespace Studio.Entities
{
    public partial class GetPendingInvoiceItems_Result
    {
        public long LocationId { get; set; }
        public string ItemName { get; set; }
        public int? Qty { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? Tax { get; set; }
        public decimal? TotalPrice { get; set; }
        public long? InventoryId { get; set; }
        public long? ServiceId { get; set; }
        public SalesOrderItemType ItemType { get; set; }
    }
}
