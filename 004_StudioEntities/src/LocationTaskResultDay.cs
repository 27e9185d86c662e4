/*
 * Pairs a location id with a day and the id of the user recorded for it. It declares no navigation
 * properties.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LocationTaskResultDay
    {
        public long LocationId { get; set; }
        public DateTime Day { get; set; }
        public long UpdatedBy { get; set; }
    }
}
