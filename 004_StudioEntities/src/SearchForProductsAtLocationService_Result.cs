/*
 * Search result row: a product id, a name and a price that may be null.
 */
namespace Studio.Entities
{
    public class SearchForProductsAtLocationService_Result
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public decimal? Price { get; set; }
	}
}
