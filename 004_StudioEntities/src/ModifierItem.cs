/*
 * One option in a modifier list with a title. Both its price and its link to a list are optional,
 * so an item can exist without a list.
 */
namespace Studio.Entities
{
    public class ModifierItem
    {
        public int ModifierId { get; set; }
        public string Title { get; set; }
        public decimal? Price { get; set; }
        public int? ModifierListId { get; set; }

        public virtual ModifierList ModifierList { get; set; }
    }
}
