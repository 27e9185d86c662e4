/*
 * Requires a warehouse time zone; null, empty or whitespace-only text fails.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class WarehouseMetadata
    {
        [Required]        
        public string TimeZone { get; set; }
    }
}
