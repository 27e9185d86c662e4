/*
 * A user's integer rating of an inventory item, with navigation to both records.
 */
namespace Studio.Entities
{
    public class RatingResult
    {
        public long InventoryId { get; set; }
        public long UserId { get; set; }
        public int Rate { get; set; }

        public virtual Inventory Inventory { get; set; }
        public virtual User User { get; set; }
    }
}
