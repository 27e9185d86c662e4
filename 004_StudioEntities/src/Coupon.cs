/*
 * Defines a coupon owned by a partner, with its discount and receiver types, a start and optional
 * end, a nullable usage amount, a code and several flags. It also holds collections of receivers,
 * discount rows and applications. The NotMapped members at the end are not stored with the coupon:
 * a decimal value, lists of user, location and product ids, and an optional company id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class Coupon
    {
        /// <summary>
        /// The three stored collections start as empty HashSets, so a new coupon can gather rows
        /// without null checks. The NotMapped lists get no default and start null.
        /// </summary>
        public Coupon()
        {
            CouponReceivers = new HashSet<CouponReceiver>();
            CouponDiscounts = new HashSet<CouponDiscount>();
            CouponApplieds = new HashSet<CouponApplied>();
        }
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DiscountType DiscountType { get; set; }
        public DiscountReceiverType DiscountReceiverType { get; set; }
        public Nullable<int> UsageAmount { get; set; }
        public DateTimeOffset StartDate { get; set; }
        /// <summary>
        /// Nullable, so a coupon can have a start date but no end date, while DateUsed is likewise
        /// optional.
        /// </summary>
        public Nullable<DateTimeOffset> EndDate { get; set; }
        public DateTimeOffset DateTimeCreated { get; set; }
        public Nullable<DateTimeOffset> DateUsed { get; set; }
        public bool ApplyAuto { get; set; }
        public string Code { get; set; }
        public Nullable<int> PaymentType { get; set; }
        public bool IsActive { get; set; }
        public bool AllowMultipleCoupons { get; set; }
        public long PartnerId { get; set; }
        public virtual ICollection<CouponReceiver> CouponReceivers { get; set; }
        public virtual ICollection<CouponDiscount> CouponDiscounts { get; set; }
        public virtual ICollection<CouponApplied> CouponApplieds { get; set; }
        public virtual Partner Partner { get; set; }
        [NotMapped]
        public decimal Value { get; set; }
        [NotMapped]
        public List<long> UserIds { get; set; }
        [NotMapped]
        public List<long> LocationIds { get; set; }
        [NotMapped]
        public long? CompanyId { get; set; }
        [NotMapped]
        public List<long> Products { get; set; }
    }
}
