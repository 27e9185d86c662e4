/*
 * Looks up coupons by user, by location or by code, and posts the coupons that were applied.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface ICouponService
    {
        Task<IList<Coupon>> GetUserCoupons(long userId);
        Task<IList<Coupon>> GetLocationCoupons(long locationId);
        Task<Coupon> GetCoupon(string couponCode, long locationId, long userId);
        /// <summary>
        /// A code is resolved either for a user id or, as in this overload, for a card identified
        /// by its first and last four digits.
        /// </summary>
        Task<Coupon> GetCoupon(string couponCode, long locationId, string last4Digits, string first4Digits);
        Task<IList<Coupon>> GetCreditCardCoupons(long locationId, string last4Digits, string first4Digits);
        Task PostUsedCoupons(List<CouponApplied> appliedCoupons);
    }
}
