
/*
 * Carries a total amount for a month and year, a location and a transaction status.
 */
namespace Studio.Entities
{
    public class MonthlyBreakdown
    {
        public int Month { get; set; }

        public int Year { get; set; }

        public long LocationId { get; set; }

        public string LocationName { get; set; }

        public TransactionStatus Status { get; set; }

        public decimal TotalAmount { get; set; }
    }
}
