namespace Studio.Entities
{
    /// <summary>
    /// A food preference that a user can select; FoodPreferenceAnswer records the choice.
    /// </summary>
    public class FoodPreference
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public FoodPreferenceCategory Category { get; set; }
    }
}
