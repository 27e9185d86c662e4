/*
 * Holds one driver task result row with the same columns as the per-location result, except that
 * DriverTaskId is required and there is no TaskType.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public partial class GetTaskResults_Result
    {
        public long DriverTaskId { get; set; }
        public long? LocationId { get; set; }
        public string LocationName { get; set; }
        public string DriverTaskName { get; set; }
        public DateTime? Day { get; set; }
        public string Response { get; set; }
        public DateTimeOffset? DateUpdated { get; set; }
        public string DriverName { get; set; }
        public int? TotalRows { get; set; }
        public long? DriverUserId { get; set; }
        public long? LocationServiceMappingId { get; set; }
        public string LocationServiceMappingName { get; set; }
        public Guid? ImageId { get; set; }

        /// <summary>
        /// NotMapped, so Entity Framework leaves it null, and it stays null until code assigns a
        /// URL.
        /// </summary>
        [NotMapped]
        public string ImageUrl { get; set; }
    }
}
