/*
 * Adds nothing to BaseService; IProductRatingService declares no members to implement.
 */
namespace Studio.Client.Api
{
    public class ProductRatingService : BaseService, IProductRatingService
    {
    }
}
