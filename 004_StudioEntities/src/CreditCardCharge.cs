/*
 * Records one charge against a card by id, with a decimal amount, transaction status, external
 * charge id, response code and text, and creation time, together with the refunds made against it.
 */
using System;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class CreditCardCharge
    {
        public CreditCardCharge()
        {
            // Starts with an empty set, so refunds can be added without a null check.
            CreditCardRefunds = new HashSet<CreditCardRefund>();
        }
        public long Id { get; set; }
        public long CreditCardId { get; set; }
        public decimal Amount { get; set; }
        public TransactionStatus Status { get; set; }
        public string ExtChargeId { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
        public DateTimeOffset DateCreated { get; set; }
    
        public virtual CreditCard CreditCard { get; set; }
        public virtual ICollection<CreditCardRefund> CreditCardRefunds { get; set; }
    }
}
