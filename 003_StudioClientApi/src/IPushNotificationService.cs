/*
 * Records a metric for a push notification, identified by its id.
 */
using System.Threading.Tasks;

namespace Studio.Client.Api
{
    public interface IPushNotificationService
    {
        Task EditMetricAsync(string notificationId);
    }
}
