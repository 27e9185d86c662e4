/*
 * Fetches the food-preference questions and posts the user's answers as a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Studio.Entities;

namespace Studio.Client.Api
{
    public interface IFoodPreferenceService
    {
        Task<IList<FoodPreference>> GetFoodPreferencesAsync();
        Task PostFoodPreferenceAnswer(List<FoodPreferenceAnswer> foodPreferenceAnswer);
    }
}
