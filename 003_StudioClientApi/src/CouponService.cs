/*
 * Looks up coupons by user, by location, or by the first and last four digits of a credit card,
 * and reports coupons that were applied. Every call goes through BaseService.Request, with ids,
 * codes and digits placed in the path as segments.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class CouponService : BaseService, ICouponService
	{
        public async Task<IList<Coupon>> GetUserCoupons(long userId)
        {
            JArray result = await Request<JArray>($"coupon/GetCouponFromUserId/{userId}", HttpMethod.Get);

            return result.ToObject<IList<Coupon>>();
        }

        public async Task<IList<Coupon>> GetLocationCoupons(long locationId)
        {
            JArray result = await Request<JArray>($"coupon/GetCouponFromLocationId/{locationId}", HttpMethod.Get);

            return result.ToObject<IList<Coupon>>();
        }

        public async Task<Coupon> GetCoupon(string couponCode, long locationId, long userId)
        {
            return await Request<Coupon>($"coupon/GetCoupon/{couponCode}/{locationId}/{userId}", HttpMethod.Get);
        }

        /// <summary>
        /// This overload matches the coupon to a card instead of a user; the route puts the last
        /// four digits before the first four, in the same order as the parameters.
        /// </summary>
        public async Task<Coupon> GetCoupon(string couponCode, long locationId, string last4Digits, string first4Digits)
        {
            return await Request<Coupon>($"coupon/GetCoupon/{couponCode}/{locationId}/{last4Digits}/{first4Digits}", HttpMethod.Get);
        }

        public async Task<IList<Coupon>> GetCreditCardCoupons(long locationId, string last4Digits, string first4Digits)
        {
            JArray result = await Request<JArray>($"coupon/GetCouponFromCreditCard/{locationId}/{last4Digits}/{first4Digits}", HttpMethod.Get);

            return result.ToObject<IList<Coupon>>();
        }

        /// <summary>
        /// Posts the whole list as one JSON array and ignores the reply.
        /// </summary>
        public async Task PostUsedCoupons(List<CouponApplied> appliedCoupons)
        {
            await Request<object>($"coupon/AppliedCoupons",HttpMethod.Post, appliedCoupons);
        }
	}
}
