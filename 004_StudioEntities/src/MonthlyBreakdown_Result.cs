/*
 * Row for a per-location monthly summary: month, year and transaction status, with the total
 * amount and count for that group. Every value except LocationId may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class MonthlyBreakdown_Result
    {
        public int? Month { get; set; }
        public int? Year { get; set; }
        public long LocationId { get; set; }
        public string LocationName { get; set; }
        public int? TransactionStatus { get; set; }
        public decimal? TotalAmount { get; set; }
        public int? Count { get; set; }
    }
}
