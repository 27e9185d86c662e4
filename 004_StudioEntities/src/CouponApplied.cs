/*
 * Records use of a coupon against a transaction, for an optional user and an optional location. It
 * keeps the first and latest use times, a long usage count, the first-four and last-four digit
 * strings and the decimal discount value applied.
 */
using System;

namespace Studio.Entities
{
    public class CouponApplied 
    {
        public long Id { get; set; }
        public long CouponId { get; set; }
        public Nullable<long> UserId { get; set; }
        public Nullable<long> LocationId { get; set; }
        public System.DateTimeOffset DateFirstUse { get; set; }
        public System.DateTimeOffset DateLastUse { get; set; }
        public long UsageCount { get; set; }
        public long TransactionId { get; set; }
        public string Last4Digits { get; set; }
        public string First4Digits { get; set; }
        public decimal DiscountValueApplied { get; set; }
    
        public virtual Coupon Coupon { get; set; }
        public virtual Location Location { get; set; }
        public virtual User User { get; set; }
        public virtual Transaction Transaction { get; set; }
    }
}
