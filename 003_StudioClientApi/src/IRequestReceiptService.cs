/*
 * Declares no members; RequestReceiptService implements it alongside BaseService.
 */
namespace Studio.Client.Api
{
    public interface IRequestReceiptService
    {
    }
}
