/*
 * Fetches the food preferences as a JSON array and posts a list of answers in one request,
 * ignoring the reply, all through BaseService.Request.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Studio.Entities;

namespace Studio.Client.Api
{
	public class FoodPreferenceService : BaseService, IFoodPreferenceService
	{
        public async Task<IList<FoodPreference>> GetFoodPreferencesAsync()
        {
            var result = await Request<JArray>("FoodPreferences", HttpMethod.Get);
            return result.ToObject<IList<FoodPreference>>();
        }

        public async Task PostFoodPreferenceAnswer(List<FoodPreferenceAnswer> foodPreferenceAnswer)
        {
            await Request<object>("FoodPreferenceAnswer", HttpMethod.Post, foodPreferenceAnswer);
        }
    }
}
