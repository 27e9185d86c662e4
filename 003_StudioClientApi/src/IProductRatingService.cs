/*
 * Declares no members; ProductRatingService implements it alongside BaseService.
 */
namespace Studio.Client.Api
{
    public interface IProductRatingService
    {
    }
}
