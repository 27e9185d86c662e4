/*
 * Gives a coupon a decimal discount value, optionally tied to one inventory item through the
 * nullable InventoryId.
 */
using System;

namespace Studio.Entities
{
    public class CouponDiscount
    {
        public long Id { get; set; }
        public long CouponId { get; set; }
        public decimal DiscountValue { get; set; }
        public Nullable<long> InventoryId { get; set; }
    
        public virtual Inventory Inventory { get; set; }
        public virtual Coupon Coupon { get; set; }
    }
}
