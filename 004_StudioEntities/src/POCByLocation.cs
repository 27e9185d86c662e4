/*
 * Assigns a user to a location under a POCType value, with navigation properties to both records.
 */
namespace Studio.Entities
{
    public class POCByLocation
    {
        public long LocationId { get; set; }
        public long UserId { get; set; }
        public POCType POCType { get; set; }

        public virtual Location Location { get; set; }
        public virtual User User { get; set; }
    }
}
