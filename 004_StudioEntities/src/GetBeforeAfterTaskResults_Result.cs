/*
 * Holds a result row with task and mapping ids, a day, a response, an integer task type and an
 * optional image Guid.
 */
using System;

namespace Studio.Entities
{
    public class GetBeforeAfterTaskResults_Result
    {
        public long DriverTaskId { get; set; }
        public long LocationServiceMappingId { get; set; }
        public DateTime Day { get; set; }
        public string Response { get; set; }
        public int TaskType { get; set; }
        public Nullable<Guid> ImageId { get; set; }
    }
}
