/*
 * Binds a claim type and string value to a location id, with a debug flag.
 */
namespace Studio.Entities
{
    public class AppClaim
    {
        public long Location { get; set; }
        public AppClaimType ClaimType { get; set; }
        public bool Debug { get; set; }
        public string ClaimValue { get; set; }
    }
}
