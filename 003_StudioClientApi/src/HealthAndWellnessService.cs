/*
 * Reads health-and-wellness challenges, rewards, a user's challenge states and step counts, and
 * uploads step counts. Single-item lookups ask for a JSON array and keep its first element. List
 * lookups convert the whole array.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;
namespace Studio.Client.Api
{
    public class HealthAndWellnessService : BaseService, IHealthAndWellnessService
    {
        /// <summary>
        /// The id is the route key, and the first element of the array reply is returned.
        /// </summary>
        public async Task<HealthAndWellnessReward> GetChallengeRewardAsync(long id)
        {
            JArray result = await Request<JArray>($"HealthAndWellnessReward/{id}", HttpMethod.Get);
            // An empty array gives null through First?. So does a blank SubdomainName, because
            // Request then returns a new empty JArray without sending anything.
            return result.First?.ToObject<HealthAndWellnessReward>();
        }

        public async Task<IList<ChallengeUserState>> GetChallengesAsync()
        {
            // Uses the same element type as GetHistoricChallengesAsync, which reads
            // ChallengeUserState/histo instead.
            JArray result = await Request<JArray>("ChallengeUserStates", HttpMethod.Get);
            return result.ToObject<IList<ChallengeUserState>>();
        }

        public async Task<ChallengeUserStateLight>GetChallengeUserStateAsync(long id)
        {
            JArray result = await Request<JArray>($"ChallengeUserStateLight/{id}", HttpMethod.Get);
            // Returns null for an empty array, like the reward lookup.
            return result.First?.ToObject<ChallengeUserStateLight>();
        }

        public async Task<ChallengeUserStateBindableLight> GetChallengeUserStateBindableLightAsync(long id)
        {
            // This follows the same pattern: the id is the route key and the array reply's first
            // element is returned.
            JArray result = await Request<JArray>($"ChallengeUserStateBindableLight/{id}", HttpMethod.Get);
            return result.First?.ToObject<ChallengeUserStateBindableLight>();
        }

        public async Task<IList<HealthAndWellnessChallenge>> GetHealthAndWellnessChallengesAsync()
        {
            JArray hsChallengeList = await Request<JArray>("HealthAndWellnessChallenges", HttpMethod.Get);
            return hsChallengeList.ToObject<IList<HealthAndWellnessChallenge>>();
        }

        public async Task<IList<ChallengeUserState>> GetHistoricChallengesAsync()
        {
            JArray challengeList = await Request<JArray>("ChallengeUserState/histo", HttpMethod.Get);

            return challengeList.ToObject<IList<ChallengeUserState>>();
        }



        public async Task<IList<StepCount>> GetStepsCountsByUserAsync()
        {
            JArray stepcountList = await Request<JArray>("StepCounts", HttpMethod.Get);
            return stepcountList.ToObject<IList<StepCount>>();
        }

        public async Task PostStepCountListAsync(List<StepCount> stepCountList)
        {
            // Posts the whole list in one request; the reply is parsed as a JArray and then
            // discarded.
            await Request<JArray>("StepCount", HttpMethod.Post, stepCountList);
        }
    }
}
