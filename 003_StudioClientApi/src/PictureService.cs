/*
 * Adds nothing to BaseService; IPictureService declares no members to implement.
 */
namespace Studio.Client.Api
{
    public class PictureService : BaseService, IPictureService
    {
    }
}
