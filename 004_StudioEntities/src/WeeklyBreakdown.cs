

/*
 * Carries a total amount with an ISO week and ISO year, and near New Year the ISO year can differ
 * from the calendar year.
 */
namespace Studio.Entities
{
    public class WeeklyBreakdown
    {
        public int ISOWeek { get; set; }

        public int ISOYear { get; set; }

        public long LocationId { get; set; }

        public string LocationName { get; set; }

        public TransactionStatus Status { get; set; }

        public decimal TotalAmount { get; set; }
    }
}
