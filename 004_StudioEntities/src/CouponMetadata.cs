/*
 * Describes a coupon for validation: name, start date, discount type, value and receiver type are
 * marked required, while description, end date, code, usage limit and the user, location and
 * product lists are optional.
 */
using Newtonsoft.Json;
using Studio.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Studio.Entities
{
    public class CouponMetadata
    {
        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        public int? UsageAmount { get; set; }

        /// <summary>
        /// StartDate is nullable so a missing date stays null and Required rejects it, while
        /// EndDate may stay null.
        /// </summary>
        [Required]
        public DateTimeOffset? StartDate { get; set; }

        public DateTimeOffset? EndDate { get; set; }

        public bool ApplyAuto { get; set; }

        public bool AllowMultipleCoupons { get; set; }

        public string Code { get; set; }

        public string PaymentType { get; set; }

        public List<long> UserIds { get; set; }

        public List<long> LocationIds { get; set; }

        public long? CompanyId { get; set; }

        [Required]
        public string DiscountType { get; set; }


        [Required]
        public decimal Value { get; set; }

        public List<long> Products { get; set; }

        public bool IsActive { get; set; }

        [Required]
        public string DiscountReceiverType { get; set; }
    }
}
