/*
 * Holds a result row naming a location by id, with its phone number and contact.
 */
namespace Studio.Entities
{
    public class AtRiskLocations_Result
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string Contact { get; set; }
    }
}
