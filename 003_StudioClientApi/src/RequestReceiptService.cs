/*
 * Adds nothing to BaseService; IRequestReceiptService declares no members to implement.
 */
namespace Studio.Client.Api
{
    public class RequestReceiptService : BaseService, IRequestReceiptService
    {
    }
}
