/*
 * Holds an item's name, barcode and whether it has an image.
 */
namespace Studio.Entities
{
    public class CycleCountInventoryModel
    {
        public string Name { get; set; }
        public string Barcode { get; set; }
        public bool HasImage { get; set; }
    }
}
