/*
 * Links a location to a delivery schedule by their ids.
 */
namespace Studio.Entities
{
    public partial class LocationSchedule
    {
        public long LocationId { get; set; }
        public long DeliveryScheduleId { get; set; }
    }
}
