/*
 * Row for a per-location breakdown of transaction totals: counts, amounts split by payment source
 * and credit type, and refunds and voids. It also carries sales, waste, lost-item and queued
 * totals. Every field is nullable, so a missing value stays null rather than zero.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class PaymentTypeBreakdown_Result
    {
        public long? LocationId { get; set; }
        public string LocationName { get; set; }
        public int? TransactionCount { get; set; }
        public decimal? Declined { get; set; }
        public decimal? CompanyCredit { get; set; }
        public decimal? GiftCredit { get; set; }
        public decimal? UserCredit { get; set; }
        public decimal? LevelUp { get; set; }
        public decimal? MercuryPayments { get; set; }
        public decimal? RefundsAndVoids { get; set; }
        public decimal? SalesTotal { get; set; }
        public decimal? WasteTotal { get; set; }
        /// <summary>
        /// WasteItems is an int count, unlike the decimal amounts around it, while LostItems stays
        /// decimal.
        /// </summary>
        public int? WasteItems { get; set; }
        public decimal? LostItems { get; set; }
        public decimal? InQueue { get; set; }
        public decimal? SalesAndRefunds { get; set; }
    }
}
