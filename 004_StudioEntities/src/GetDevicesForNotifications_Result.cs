/*
 * Holds one device row returned for sending notifications, with its token, email, platform and
 * last activity.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public partial class GetDevicesForNotifications_Result
    {
        public long Id { get; set; }
        public string Token { get; set; }
        public string Email { get; set; }
        public DateTimeOffset? LastActive { get; set; }
        public Platform Platform { get; set; }
        public long? RowNumber { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add metrics without a null check.
        /// </summary>
        public List<Metric> Metrics { get; set; } = new List<Metric>();
    }
}
