/*
 * Count of picklist entries grouped by date, location service mapping and route. Count is a
 * nullable long.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class PicklistEntriesByDayAndLocation
    {
        public DateTime Date { get; set; }
        public long LocationServiceMappingId { get; set; }
        public long RouteId { get; set; }
        public long? Count { get; set; }
    }
}
