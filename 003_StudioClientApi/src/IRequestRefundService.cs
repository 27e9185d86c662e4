/*
 * Asks for a refund of a transaction, giving a reason and free text.
 */
using System.Threading.Tasks;

namespace Studio.Client.Api
{
    public interface IRequestRefundService
    {
        Task RequestRefund(long transactionId, string reason, string otherReason);
    }
}
