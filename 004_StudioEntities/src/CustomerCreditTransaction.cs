/*
 * Holds a result row with transaction, payment type and location ids, an optional posted date, a
 * decimal amount and an integer credit type.
 */
using System;

namespace Studio.Entities
{
    public class CustomerCreditTransaction
    {
        public long TransactionId { get; set; }
        public int PaymentTypeId { get; set; }
        public long LocationId { get; set; }
        public Nullable<DateTime> PostedDate { get; set; }
        public decimal Amount { get; set; }
        public int CreditType { get; set; }
    }
}
