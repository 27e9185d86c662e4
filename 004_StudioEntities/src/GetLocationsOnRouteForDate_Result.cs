/*
 * Holds the id, name and full address of one location on a route for a date.
 */
namespace Studio.Entities
{
    public partial class GetLocationsOnRouteForDate_Result
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string FullAddress { get; set; }
    }
}
