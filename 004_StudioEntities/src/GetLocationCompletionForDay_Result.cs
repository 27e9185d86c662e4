/*
 * Holds nullable per-day task completion and restock flags for a location.
 */
namespace Studio.Entities
{
    public partial class GetLocationCompletionForDay_Result
    {
        public long? LocationId { get; set; }
        public bool? TasksComplete { get; set; }
        public bool? RestockDone { get; set; }
    }
}
