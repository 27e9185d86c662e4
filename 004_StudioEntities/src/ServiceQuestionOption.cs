/*
 * One selectable answer to a service question: its stored value, a description, optional icon
 * bytes and an order number among its siblings.
 */
namespace Studio.Entities
{
    public class ServiceQuestionOption
    {
        public long Id { get; set; }
        public long ServiceQuestionId { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public byte[] Icon { get; set; }
        public int OrderId { get; set; }
        public virtual ServiceQuestion ServiceQuestion { get; set; }
    }
}
