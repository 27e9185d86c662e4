/*
 * A named role with a numeric id.
 */
namespace Studio.Entities
{
    public class Role
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }
}
