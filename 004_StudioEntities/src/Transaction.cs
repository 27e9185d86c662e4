/*
 * A sale at a location, optionally by a user and a terminal, with its items, payments, refunds and
 * applied coupons. Refunds and losses are derived, not stored: AmountRefunded totals the refund
 * rows, and GetLossAmount works from the status and the payments. EmailAddress and StatusText
 * exist only for reports and display.
 */
using Studio.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Studio.Entities
{
    public class Transaction
    {
        /// <summary>
        /// Collections start empty, so items and payments can be added without null checks.
        /// </summary>
        public Transaction()
        {
            this.TransactionItems = new HashSet<TransactionItem>();
            this.TransactionPayments = new HashSet<TransactionPayment>();
            TransactionRefunds = new HashSet<TransactionRefund>();
            CouponApplieds = new HashSet<CouponApplied>();
        }

        public long Id { get; set; }
        public long RefId { get; set; }
        public decimal TotalAmount { get; set; }
        public DateTimeOffset TransactionCreated { get; set; }
        public TransactionStatus Status { get; set; }
        public decimal? SalesTax { get; set; }
        public long? UserId { get; set; }
        public long LocationId { get; set; }
        public decimal? MobileSurcharge { get; set; }
        public DateTimeOffset TransactionPosted { get; set; }
        public long? TerminalId { get; set; }
        public Nullable<DateTime> TransactionDate { get; set; }

        public virtual ICollection<TransactionItem> TransactionItems { get; set; }
        public virtual ICollection<TransactionPayment> TransactionPayments { get; set; }
        public virtual User User { get; set; }
        public virtual Location Location { get; set; }

        public virtual Terminal Terminal { get; set; }
        public virtual ICollection<TransactionRefund> TransactionRefunds { get; set; }
        public virtual ICollection<CouponApplied> CouponApplieds { get; set; }


        /// <summary>
        /// Not Mapped used for Reports
        /// </summary>
        [NotMapped]
        public string EmailAddress { get; set; }

        [NotMapped]
        public string StatusText
        {
            get { return Status.Description(); }
        }

        /// <summary>
        /// Returns null, not zero, when the refunds collection is null or empty; otherwise it
        /// returns the sum. For example, refunds of 5.00 and 2.50 give 7.50.
        /// </summary>
        [NotMapped]
        public decimal? AmountRefunded
        {
            get
            {
                if (TransactionRefunds?.Any() ?? default)
                {
                    return TransactionRefunds.Sum(r => r.AmountRefunded);
                }
                return null;
            }
        }
        /// <summary>
        /// LostItems loses the whole TotalAmount. PartialSale loses what the non-declined payments
        /// leave unpaid, and payments with a null status count as paid. Every other status, or
        /// PartialSale with no payment collection, gives null. For example, a total of 20 with
        /// payments of 12 and a declined 8 gives 8.
        /// </summary>
        public decimal? GetLossAmount()
        {
            if (Status == TransactionStatus.LostItems)
                return TotalAmount;
            if (Status == TransactionStatus.PartialSale && TransactionPayments != null)
                return TotalAmount - TransactionPayments.Where(p => p.Status != TransactionStatus.Declined).Sum(p => p.Amount);
            return null;
        }
    }
}
