/*
 * Four food preference categories, numbered zero to three, with no Display names.
 */
namespace Studio.Entities
{
    public enum FoodPreferenceCategory
    {
        Diet = 0,
        Service = 1,
        Spicy = 2,
        Style = 3
    }

}
