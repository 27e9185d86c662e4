/*
 * Holds the nullable total count of one inventory item at one location, identified by name.
 */
namespace Studio.Entities
{
    public partial class InventoryCountByProduct_Result
    {
        public string InventoryName { get; set; }
        public string LocationName { get; set; }
        public int? TotalCount { get; set; }
    }
}
