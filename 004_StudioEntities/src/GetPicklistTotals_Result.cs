/*
 * Holds nullable subtotal and total counts for one inventory item.
 */
namespace Studio.Entities
{
    public partial class GetPicklistTotals_Result
    {
        public long InventoryId { get; set; }
        public int? Subtotal { get; set; }
        public int? Total { get; set; }
    }
}
