/*
 * Records whether a user selected one food preference option.
 */
namespace Studio.Entities
{
    public class FoodPreferenceAnswer
    {
        public long Id { get; set; }
        public long FoodPreferenceId { get; set; }
        public long UserId { get; set; }
        public bool IsSelected { get; set; }
    }
}
