/*
 * Condenses a challenge into its name, step counts, optional threshold and a decimal percent; the
 * bindable class wraps a list of these.
 */
using System.Collections.Generic;

namespace Studio.Entities
{
    public class ChallengeUserStateLight
    {
        public string Name { get; set; }
        public List<StepCount> StepCounts { get; set; }
        public long? Threshold { get; set; }
        public decimal Percent { get; set; }
    }

    public class ChallengeUserStateBindableLight
    {
        public List<ChallengeUserStateLight> challengeUserStateLights { get; set; }
    }
}
