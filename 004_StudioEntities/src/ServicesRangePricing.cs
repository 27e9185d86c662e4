/*
 * A named integer range, from StartRange to EndRange, tied to a service.
 */
namespace Studio.Entities
{
	public class ServicesRangePricing
	{
		public long ServiceId { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public int StartRange { get; set; }
		public int EndRange { get; set; }
	}
}
