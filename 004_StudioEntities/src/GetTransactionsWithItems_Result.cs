/*
 * Holds one transaction summary row with its creation time, location, status code, item count, and
 * nullable total amount and total MSRP.
 */
using System;

namespace Studio.Entities
{
    public partial class GetTransactionsWithItems_Result
    {
        public long Id { get; set; }
        public DateTimeOffset? TransactionCreated { get; set; }
        public long? LocationId { get; set; }
        public int? Status { get; set; }
        public int? ItemCount { get; set; }
        public decimal? TotalAmount { get; set; }
        public decimal? TotalMSRP { get; set; }
    }
}
