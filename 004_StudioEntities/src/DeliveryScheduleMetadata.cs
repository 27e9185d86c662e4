/*
 * Requires a schedule name and a non-negative cycle length in weeks.
 */
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class DeliveryScheduleMetadata
    {
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Defaults to 1, so an unset cycle spans a single week.
        /// </summary>
        [Range(0, int.MaxValue, ErrorMessage = "Must be greater than 1")]
        public int WeeksInCycle { get; set; } = 1;
    }
}
