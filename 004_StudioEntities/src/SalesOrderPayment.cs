/*
 * One payment on a sales order, with its amount, any unapplied remainder and a link back to the
 * order.
 */
using Studio.Core;

namespace Studio.Entities
{
	public class SalesOrderPayment
	{
		public long Id { get; set; }
		public long SalesOrderId { get; set; }
		public decimal Amount { get; set; }
		public string QuickbooksRefId { get; set; }
		public decimal? UnappliedAmt { get; set; }

		public virtual SalesOrder SalesOrder { get; set; }
	}
}
