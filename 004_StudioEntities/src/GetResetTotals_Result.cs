/*
 * Holds nullable total and subtotal reset counts for one inventory item.
 */
namespace Studio.Entities
{
    public partial class GetResetTotals_Result
    {
        public long InventoryId { get; set; }
        public int? Total { get; set; }
        public int? Subtotal { get; set; }
    }
}
