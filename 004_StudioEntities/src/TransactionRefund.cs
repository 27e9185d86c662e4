/*
 * One refund against a transaction: its date, amount and payment type id, linked to both the
 * transaction and the payment refunded.
 */
using System;

namespace Studio.Entities
{
    public class TransactionRefund
    {
        public long Id { get; set; }
        public long TransactionId { get; set; }
        public DateTimeOffset DateRefunded { get; set; }
        public decimal AmountRefunded { get; set; }
        public int TransactionPaymentTypeId { get; set; }

        public virtual Transaction Transaction { get; set; }
        public virtual TransactionPayment TransactionPayment { get; set; }
    }
}
