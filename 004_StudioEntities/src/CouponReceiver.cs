/*
 * Names one receiver of a coupon. The user, location and company ids are each nullable, so a row
 * may fill any of them and leave the rest empty.
 */
using System;

namespace Studio.Entities
{
    public class CouponReceiver
    {
        public long Id { get; set; }
        public long CouponId { get; set; }
        public Nullable<long> UserId { get; set; }
        public Nullable<long> LocationId { get; set; }
        public Nullable<long> CompanyId { get; set; }
        public virtual Company Company { get; set; }
        public virtual Location Location { get; set; }
        public virtual User User { get; set; }
        public virtual Coupon Coupon { get; set; }
    }
}
