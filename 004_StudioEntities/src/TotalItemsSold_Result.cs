/*
 * Report row of units sold per inventory item, with a nullable count, price and cost of goods.
 */
using System;

namespace Studio.Entities
{
	public class TotalItemsSold_Result
	{
		public long InventoryId { get; set; }
		public Nullable<int> Count { get; set; }
		public string Name { get; set; }
		public Nullable<decimal> Price { get; set; }
		public Nullable<decimal> CostOfGood { get; set; }
	}
}
