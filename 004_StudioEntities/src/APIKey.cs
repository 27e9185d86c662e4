/*
 * Pairs a user, app and API type with a Guid client id and a Guid secret.
 */
using System;

namespace Studio.Entities
{
    public class APIKey
    {
        public long UserId { get; set; }
        public int AppId { get; set; }
        public int APIType { get; set; }
        public Guid ClientId { get; set; }
        public Guid Secret { get; set; }
    }
}
