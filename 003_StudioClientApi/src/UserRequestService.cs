/*
 * User-request client that declares nothing beyond what BaseService supplies.
 */
namespace Studio.Client.Api
{
    public class UserRequestService : BaseService, IUserRequestService
    {
    }
}
