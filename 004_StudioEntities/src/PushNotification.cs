/*
 * A push notification with title, message, value string and type, optionally aimed at one location
 * or one user. Its Metrics collection, empty on a new instance, holds the per-device rows that
 * reference it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class PushNotification
    {
        public PushNotification()
        {
            Metrics = new HashSet<Metric>();
        }

        public long NotificationId { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public DateTimeOffset DateTimeCreated { get; set; }
        public string Value { get; set; }
        public long? LocationId { get; set; }
        public long? UserId { get; set; }
        public PushNotificationType NotificationType { get; set; }
        /// <summary>
        /// Computed, not stored: true only when neither LocationId nor UserId is set. Example:
        /// LocationId 5 with UserId null gives false.
        /// </summary>
        [NotMapped]
        public bool AllDevices => LocationId == null && UserId == null;

        public virtual Location Location { get; set; }
        public virtual ICollection<Metric> Metrics { get; set; }
        public virtual User User { get; set; }
    }
}
