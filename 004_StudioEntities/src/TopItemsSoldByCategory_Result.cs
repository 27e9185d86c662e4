/*
 * Report row ranking an inventory item within a category by count sold; count and rank may be
 * null.
 */
using System;

namespace Studio.Entities
{
	public class TopItemsSoldByCategory_Result
	{
		public string CategoryName { get; set; }
		public long InventoryId { get; set; }
		public string InventoryName { get; set; }
		public Nullable<int> Count { get; set; }
		public Nullable<long> Rank { get; set; }
	}
}
