using System.Net.Http;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class RequestRefundService : BaseService, IRequestRefundService
	{
        /// <summary>
        /// The reason is the RefundType name; otherReason is the text given for Other.
        /// </summary>
        public async Task RequestRefund(long transactionId, string reason, string otherReason)
        {
            await Request<object>("RequestRefund", HttpMethod.Post,
                new RefundRequestBindingModel { TransactionId = transactionId, RefundType = reason, Description = otherReason });
        }
	}
}
