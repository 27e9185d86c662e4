/*
 * Ties a push notification to a device, with Triggered and Sent flags, an error string and a
 * creation time. NotificationId matches PushNotification's key of the same name, and both related
 * records are reachable by navigation.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class Metric
    {
        public long Id { get; set; }
        public long DeviceId { get; set; }
        public bool Triggered { get; set; }
        public DateTimeOffset Created { get; set; }
        public long NotificationId { get; set; }
        public bool Sent { get; set; }
        public string Error { get; set; }
        public virtual PushNotification PushNotification { get; set; }
        public virtual Device Device { get; set; }
    }
}
