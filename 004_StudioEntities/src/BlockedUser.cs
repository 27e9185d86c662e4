/*
 * Tracks blocking at one location for a nullable user id plus first-four and last-four digit
 * strings. It keeps the first and latest block times, an IsBlocked flag, and nullable first and
 * latest unblock times.
 */
using System;

namespace Studio.Entities
{
    public class BlockedUser
    {
        public long Id { get; set; }
        public Nullable<long> UserId { get; set; }
        public string First4Digits { get; set; }
        public string Last4Digits { get; set; }
        public long LocationId { get; set; }
        public DateTimeOffset DateFirstBlock { get; set; }
        public DateTimeOffset DateLastBlock { get; set; }
        public bool IsBlocked { get; set; }
        public Nullable<DateTimeOffset> DateFirstUnblock { get; set; }
        public Nullable<DateTimeOffset> DateLastUnblock { get; set; }
        /// <summary>
        /// Nullable like the unblock dates, so a row that was never unblocked can leave all three
        /// empty.
        /// </summary>
        public Nullable<long> UnblockedBy { get; set; }
    
        public virtual Location Location { get; set; }
        public virtual User User { get; set; }
        public virtual User UnblockedUser { get; set; }
    }
}
