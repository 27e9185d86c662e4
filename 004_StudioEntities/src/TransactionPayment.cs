/*
 * One payment toward a transaction: its type, amount, status, card details and optional customer
 * credit, plus the refunds made against it. Processed, MerchantId and Data are not stored, so they
 * carry values only while the object is in memory. AmountRefunded totals this payment's refunds
 * the same way Transaction totals all of them.
 */
using Studio.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Studio.Entities
{
    public class TransactionPayment
    {
        /// <summary>
        /// Refunds start as an empty set on a new payment.
        /// </summary>
        public TransactionPayment()
        {
            TransactionRefunds = new HashSet<TransactionRefund>();
        }

        public long TransactionId { get; set; }
        public int PaymentTypeId { get; set; }

        /// <summary>
        /// Not Mapped. Used by report
        /// </summary>
        [NotMapped]
        public bool Processed { get; set; }

        public TransactionType TransType { get; set; }
        public decimal Amount { get; set; }
        public string ExtraVal { get; set; }
        public string Last4Digits { get; set; }
        /// <summary>
        /// Nullable, so a payment can have no status; Transaction.GetLossAmount still counts such a
        /// payment as paid.
        /// </summary>
        public TransactionStatus? Status { get; set; }
        public string CardType { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public string CardFingerprint { get; set; }
        public long? CustomerCreditId { get; set; }
        public string InvoiceNum { get; set; }
        /// <summary>
        /// Not Mapped to allow us to know which Merchant to process payment against
        /// </summary>
        [NotMapped]
        public MerchantId MerchantId { get; set; }
        public string First4Digits { get; set; }
        [NotMapped]
        public string Data { get; set; }

        public virtual Transaction Transaction { get; set; }
        public virtual CustomerCredit CustomerCredit { get; set; }
        public virtual ICollection<TransactionRefund> TransactionRefunds { get; set; }

        [NotMapped]
        public decimal? AmountRefunded
        {
            get
            {
                // Returns null when there are no refunds, so callers must tell "none" apart from a
                // zero total.
                if (TransactionRefunds?.Any() ?? default)
                {
                    return TransactionRefunds.Sum(r => r.AmountRefunded);
                }
                return null;
            }
        }
    }
}
