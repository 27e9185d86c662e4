/*
 * Records one logged event with its entity type, offset-aware timestamp, IP address, message and
 * access kind, plus a nullable user id that sits beside the User reference.
 */
using System;

namespace Studio.Entities
{
    public class Audit 
    {
        public long Id { get; set; }
        public string EntityType { get; set; }
        public System.DateTimeOffset TimeStamp { get; set; }
        public Nullable<long> UserId { get; set; }
        public string IpAddress { get; set; }
        public string Message { get; set; }
        public AccessType Access { get; set; }
    
        public virtual User User { get; set; }
    }
}
