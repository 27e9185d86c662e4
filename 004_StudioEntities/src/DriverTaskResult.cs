/*
 * Stores a response to a driver task for one location service mapping and day, with an optional
 * image Guid and who updated it when. The NotMapped members carry a route id, a task type, an
 * image URL and image bytes with their MIME type, none of which is saved.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class DriverTaskResult
    {
        public long DriverTaskId { get; set; }
        public DateTime Day { get; set; }
        public string Response { get; set; }
        public DateTimeOffset DateUpdated { get; set; }
        public long UpdatedBy { get; set; }
        public long LocationServiceMappingId { get; set; }
        public Nullable<Guid> ImageId { get; set; }
        [NotMapped]
        public long DeliveryRouteId { get; set; }
        [NotMapped]
        public DriverTaskType TaskType { get; set; }
        [NotMapped]
        public string ImageUrl { get; set; }
        /// <summary>
        /// Both members are marked Obsolete, so any use of them raises a build warning.
        /// </summary>
        [NotMapped]
        [Obsolete("Only for backwards compat to the app")]
        public byte[] ImageData { get; set; }
        [Obsolete("Only for backwards compat to the app")]
        [NotMapped]
        public string ImageMime { get; set; }
        public virtual User User { get; set; }
        public virtual LocationServiceMapping LocationServiceMapping { get; set; }
        public virtual DriverTask DriverTask { get; set; }
    }

}
