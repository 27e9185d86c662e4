/*
 * Gives the nullable amount or other reward for a finishing position in a challenge.
 */
namespace Studio.Entities
{
    public partial class HealthAndWellnessReward
    {
        public long ChallengeId { get; set; }
        public int Position { get; set; }
        public decimal? Amount { get; set; }
        public string OtherReward { get; set; }
    }
}
