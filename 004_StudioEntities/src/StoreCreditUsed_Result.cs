/*
 * Report row of store credit use per location and user, with nullable sales and refund sums.
 */
using System;

namespace Studio.Entities
{
	public class StoreCreditUsed_Result
	{
		public string LocationName { get; set; }
		public string UserFullName { get; set; }
		public int CreditType { get; set; }
		public Nullable<decimal> SalesSum { get; set; }
		public Nullable<decimal> RefundsSum { get; set; }
	}
}
