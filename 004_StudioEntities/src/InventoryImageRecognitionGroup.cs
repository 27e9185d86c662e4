/*
 * Links an inventory item to an image recognition group by id.
 */
namespace Studio.Entities
{
    public partial class InventoryImageRecognitionGroup
    {
        public int GroupId { get; set; }
        public long InventoryId { get; set; }
    }
}
