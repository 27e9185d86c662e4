/*
 * Holds the subscription plan for an inventory item, with its interval type and count and optional
 * trial days.
 */
namespace Studio.Entities
{
    public partial class InventorySubscription
    {
        public long InventoryId { get; set; }
        public string PlanId { get; set; }
        public int IntervalType { get; set; }
        public int IntervalCount { get; set; }
        public int? TrialPeriodDays { get; set; }
    }
}
