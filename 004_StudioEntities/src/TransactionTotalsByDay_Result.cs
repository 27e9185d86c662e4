/*
 * Report row of daily totals per location and status, with the status held as a nullable int
 * rather than the enum.
 */
using System;

namespace Studio.Entities
{
	public class TransactionTotalsByDay_Result
	{
		public Nullable<System.DateTime> SaleDay { get; set; }
		public string LocationName { get; set; }
		public Nullable<int> TransactionStatus { get; set; }
		public Nullable<decimal> TotalMSRP { get; set; }
		public Nullable<decimal> TotalAmount { get; set; }
		public Nullable<int> Count { get; set; }
	}
}
