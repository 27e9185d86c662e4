/*
 * Holds a decimal credit for a user, with a Guid SKU, description and credit type. It keeps the
 * creation time and creator, an optional update time and updater, and an optional last
 * recurring-update time, and transaction payments link to it. User, CreatedByUser and
 * UpdatedByUser are three separate User references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class CustomerCredit
    {
        public CustomerCredit()
        {
            TransactionPayments = new HashSet<TransactionPayment>();
        }

        /// <summary>
        /// Not stored, and the initializer runs for every new instance, so it reads true until code
        /// changes it.
        /// </summary>
        [NotMapped]
        public bool IsActive { get; set; } = true;
        public long UserId { get; set; }
        public long Id { get; set; }
        public System.Guid SKU { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public Nullable<long> CreatedBy { get; set; }
        public Nullable<DateTimeOffset> DateUpdated { get; set; }
        public Nullable<long> UpdatedBy { get; set; }
        public CreditType CreditType { get; set; }
        public Nullable<DateTimeOffset> LastRecurringUpdate { get; set; }
        public virtual ICollection<TransactionPayment> TransactionPayments { get; set; }
        public virtual User User { get; set; }
        public virtual User CreatedByUser { get; set; }
        public virtual User UpdatedByUser { get; set; }
        /// <summary>
        /// These three name strings are not stored and stay null unless code sets them.
        /// </summary>
        [NotMapped]
        public string FirstName { get; set; }
        [NotMapped]
        public string CreatedByName { get; set; }
        [NotMapped]
        public string UpdatedByName { get; set; }
    }
}
