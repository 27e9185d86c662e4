/*
 * Holds a result row naming a driver task, a location service mapping and a day.
 */
using System;

namespace Studio.Entities
{
    public class CycleCountResultDay
    {
        public long DriverTaskId { get; set; }
        public long LocationServiceMappingId { get; set; }
        public DateTime Day { get; set; }
    }
}
