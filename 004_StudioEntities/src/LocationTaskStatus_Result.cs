/*
 * Row shape for a task-status listing per location: optional id, day and driver user, the location
 * and driver names, and a TotalRows count. LocationId is the only non-nullable value.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class LocationTaskStatus_Result
    {
        public long? Id { get; set; }
        public long LocationId { get; set; }
        public string LocationName { get; set; }
        public DateTime? Day { get; set; }
        public long? DriverUserId { get; set; }
        public string DriverName { get; set; }
        public int? TotalRows { get; set; }
    }
}
