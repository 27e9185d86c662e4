/*
 * Row shape for per-hour sales totals; every column is nullable and may come back null.
 */
using System;

namespace Studio.Entities
{
    public class SalesTotalsByHour_Result
	{
		public Nullable<int> SaleHour { get; set; }
		public Nullable<decimal> TotalMSRP { get; set; }
		public Nullable<decimal> TotalAmount { get; set; }
		public Nullable<int> TransactionCount { get; set; }
	}
}
