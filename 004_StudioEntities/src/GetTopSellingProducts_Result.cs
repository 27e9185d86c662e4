/*
 * Holds a product name and its nullable quantity from the top selling products query.
 */
namespace Studio.Entities
{
    public partial class GetTopSellingProducts_Result
    {
        public string Name { get; set; }
        public int? Qty { get; set; }
    }
}
