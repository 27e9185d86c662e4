/*
 * Requires a category name; null, empty or whitespace-only names fail.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class InventoryCategoryMetadata
    {
        [Required(AllowEmptyStrings = false, ErrorMessage = "Name is required")]
        public string Name { get; set; }

    }
}
