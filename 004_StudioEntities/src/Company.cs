/*
 * Models a company with a name, an active flag and a creation time. It also has a credit-match
 * rate with its own on/off flag, plus its challenges, users, locations and coupon receivers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Studio.Entities
{
    public class Company
    {
        /// <summary>
        /// Starts each stored collection as an empty HashSet, so a new company can take Add calls
        /// without null checks.
        /// </summary>
        public Company()
        {
            HealthAndWellnessChallenges = new HashSet<HealthAndWellnessChallenge>();
            Users = new HashSet<User>();
            Locations = new HashSet<Location>();
            CouponReceivers = new HashSet<CouponReceiver>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public decimal UserCreditMatch { get; set; }
        public bool IsUserCreditMatchActive { get; set; }
        public DateTimeOffset Created { get; set; }
        /// <summary>
        /// NotMapped and not set by the constructor, so it stays null until code fills it.
        /// </summary>
        [NotMapped]
        public List<RecurringCredit> RecurringCredits { get; set; }
        public virtual ICollection<HealthAndWellnessChallenge> HealthAndWellnessChallenges { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<Location> Locations { get; set; }
        public virtual ICollection<CouponReceiver> CouponReceivers { get; set; }
    }
}
