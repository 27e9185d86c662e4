/*
 * Timestamped record, under its own id, linked to one user.
 */
using System;

namespace Studio.Entities
{
    public class Toured
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        public DateTimeOffset HappedAt { get; set; }

        public virtual User User { get; set; }
    }
}
