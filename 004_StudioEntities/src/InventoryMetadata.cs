/*
 * Validates an inventory item's category, name and prices.
 */
using Newtonsoft.Json;
using Studio.Entities.Helpers;
using System;
using System.ComponentModel.DataAnnotations;


namespace Studio.Entities
{
    /// <summary>
    /// CategoryId must be a category's id, so zero (none assigned) fails.
    /// </summary>
    public class InventoryMetadata
    {
        [Range(1, int.MaxValue, ErrorMessage = "A Category is required for the Inventory Item")]
        public int CategoryId { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Name is required")]
        public string Name { get; set; }

        /// <summary>
        /// Null passes Range, so a price may be left out. A set value must be zero or more, so
        /// -0.01 fails. SuggestedRetail follows the same rule.
        /// </summary>
        [Range(0, double.MaxValue, ErrorMessage = "Invalid Price")]
        public decimal? Price { get; set; }

        [Range(0, double.MaxValue, ErrorMessage = "Invalid Price")]
        public decimal? SuggestedRetail { get; set; }
    }
}
