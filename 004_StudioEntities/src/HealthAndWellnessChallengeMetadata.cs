/*
 * Validates a challenge's start date, end date and name; threshold and winner count may stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class HealthAndWellnessChallengeMetadata
    {
        [Required]
        public DateTimeOffset StartDate { get; set; }

        [Required]
        public DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Name may have at most 26 characters; a null, empty or whitespace-only name fails
        /// Required.
        /// </summary>
        [Required]
        [MaxLength(26)]
        public string Name { get; set; }

        public int? Threshold { get; set; }

        public int? NumberOfWinners { get; set; }

    }
}
