/*
 * Groups one user's view of a challenge: the challenge itself, its step counts and a rank.
 * ChallengeRank pairs a rank number with a user and an optional challenge id, and the bindable
 * class only wraps one state.
 */
using Studio.Entities;
using System.Collections.Generic;

namespace Studio.Entities
{
    public class ChallengeRank
    {
        public int Rank { get; set; }
        public long UserId { get; set; }
        public long? ChallengeId { get; set; }
    }

    public class ChallengeUserState
    {
        public HealthAndWellnessChallenge healthAndWellnessChallenge { get; set; }

        public List<StepCount> stepCounts { get; set; }

        public ChallengeRank rank { get; set; }
    }

    public class BindableChallengeUserState
    {
        public ChallengeUserState challengeUserState { get; set; }
    }
}
