/*
 * Holds one driver task result row for a location, with the response text, day, update time,
 * driver, task type, service mapping and an optional image id. TotalRows is a column repeated on
 * every row, not a separate value.
 */
using System;

namespace Studio.Entities
{
    public partial class GetTaskResultsForLocation_Result
    {
        public long? DriverTaskId { get; set; }
        public long? LocationId { get; set; }
        public string LocationName { get; set; }
        public string DriverTaskName { get; set; }
        public DateTime? Day { get; set; }
        public string Response { get; set; }
        public int TaskType { get; set; }
        public DateTimeOffset? DateUpdated { get; set; }
        public long? DriverUserId { get; set; }
        public string DriverName { get; set; }
        public int? TotalRows { get; set; }
        public long? LocationServiceMappingId { get; set; }
        public string LocationServiceMappingName { get; set; }
        public Guid? ImageId { get; set; }
    }
}
