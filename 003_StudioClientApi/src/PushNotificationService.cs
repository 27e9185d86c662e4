/*
 * Sends a PUT to the Metric endpoint with the notification's id and the
 * User_Opened_Push_Notification metric type. The object type argument means no particular response
 * body is relied on.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class PushNotificationService : BaseService, IPushNotificationService
	{
        /// <summary>
        /// Reports that the user opened the notification.
        /// </summary>
        public async Task EditMetricAsync(string notificationId)
        {
            await Request<object>("Metric", HttpMethod.Put,
                new { NotificationId = notificationId, MetricType = MetricType.User_Opened_Push_Notification });
        }
	}
}
