/*
 * Declares no members; PictureService implements it alongside BaseService.
 */
namespace Studio.Client.Api
{
    public interface IPictureService
    {
    }
}
