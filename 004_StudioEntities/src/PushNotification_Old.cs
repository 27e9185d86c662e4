/*
 * Shapes a push payload: aps holds the alert text under Apple's standard key, beside a metric id,
 * a notification type and a value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace Studio.Entities
{
    public class PushNotification_Old
    {
        public ApplePushAlert aps { get; set; }
        public long? Metric_Id { get; set; }
        public PushNotificationType NotificationType { get; set; }
        public string Value { get; set; }

    }

    public class ApplePushAlert
    {
        public string alert { get; set; }
    }
}
