/*
 * Metric and telemetry kinds; both start at one, and metrics define only one member.
 */
using System.ComponentModel.DataAnnotations;


namespace Studio.Entities
{
    public enum MetricType
    {
        User_Opened_Push_Notification = 1
    }

    public enum TelemetryType
    {
        Temperature = 1,
        Weight = 2,
        Humidity = 3,
        Gas = 4
    }
}
