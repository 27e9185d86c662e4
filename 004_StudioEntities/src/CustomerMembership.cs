/*
 * Records a membership with an int member id, an optional member type, a start time, an optional
 * expiry and an optional user id.
 */
using System;

namespace Studio.Entities
{
    public class CustomerMembership 
    {
        public int MemberId { get; set; }
        public Nullable<int> MemberType { get; set; }
        public System.DateTimeOffset MemberStarted { get; set; }
        public Nullable<System.DateTimeOffset> MemberExpires { get; set; }
        public Nullable<long> UserId { get; set; }
    
        public virtual User User { get; set; }
    }
}
