/*
 * Requires a location id, name and log type. The id and type are nullable so a missing value stays
 * null and fails Required.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class LogMetadata
    {
        [Required(ErrorMessage = "LocationId is required")]
        public long? LocationId { get; set; }

        [Required(ErrorMessage = "Name is required")]
        public string Name { get; set; }

        [Required(ErrorMessage = "LogType is required")]
        public LogType? LogType { get; set; }
    }
}
