/*
 * Holds one user's total steps and position in a challenge; Entities_Manual adds Threshold, Type
 * and Percentage.
 */
namespace Studio.Entities
{
    public partial class HealthAndWellnessChallengeResult
    {
        public long ChallengeId { get; set; }
        public long UserId { get; set; }
        public string UserFullName { get; set; }
        public long? TotalStepsCount { get; set; }
        public long? Position { get; set; }
    }
}
