/*
 * Holds the id, name and nullable price of a product in a category at a location service.
 */
namespace Studio.Entities
{
    public partial class GetProductsForCategoryAtLocationService_Result
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public decimal? Price { get; set; }
    }
}
