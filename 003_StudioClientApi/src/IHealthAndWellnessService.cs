/*
 * Reads health and wellness challenges: the current and historic challenges with the user's state
 * in each, a challenge's reward, and light or bindable state by id. It also reads the user's step
 * counts and posts new step counts as a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IHealthAndWellnessService
    {
        Task<HealthAndWellnessReward> GetChallengeRewardAsync(long id);
        Task<IList<ChallengeUserState>> GetChallengesAsync();
        Task<ChallengeUserStateLight> GetChallengeUserStateAsync(long id);
        Task<ChallengeUserStateBindableLight> GetChallengeUserStateBindableLightAsync(long id);
        Task<IList<HealthAndWellnessChallenge>> GetHealthAndWellnessChallengesAsync();
        Task<IList<ChallengeUserState>> GetHistoricChallengesAsync();
        Task<IList<StepCount>> GetStepsCountsByUserAsync();
        Task PostStepCountListAsync(List<StepCount> stepCountList);
    }
}
